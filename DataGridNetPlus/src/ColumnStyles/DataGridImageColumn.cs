/*
 * Draws each cell of a Windows Forms DataGrid column as a picture rather than text, and makes rows
 * tall enough to show it. Paint loads a bitmap from either a file path string or a byte array,
 * scales it down to the column width and draws it, adding a translucent tint when the row is
 * selected. On the first paint it keeps the grid and currency manager and, through reflection,
 * collects the grid's row objects. AdjustHeight then uses that list to set each row's Height by
 * reflection, and briefly changes the grid size to force a relayout.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace DataGridNetPlus.ColumnStyles
{

	#region DataGridImageColumn Class

	public class DataGridImageColumn : DataGridTextBoxColumn
	{

		#region Declarations

		private DataGrid dg;

		/// <summary>
		/// Row objects whose ToString ends in DataGridRelationshipRow, filled by GetHeightList;
		/// AdjustHeight indexes it by row position.
		/// </summary>
		private System.Collections.ArrayList arHeights;
		private int mintOffset = 0;
		private CurrencyManager cm;

		/// <summary>
		/// Stays false until the first Paint finishes, so the grid, source and row list are
		/// captured only once.
		/// </summary>
		private bool mblnPaint = false;

		/// <summary>
		/// Cleared after the one-time size nudge made when the last row is first painted.
		/// </summary>
		private bool mblnAdjust = true;

		#endregion

		#region Constructors

		public DataGridImageColumn() : base()
		{
			this.NullText = "Image not available.";
		}

		#endregion

		#region Private Methods

		private void GetHeightList()
		{

			System.Array o;
			object row;
			// Reaches the grid's non-public DataGridRows getter; if no such method exists, mi is
			// null and the Invoke below throws.
			MethodInfo mi = dg.GetType().GetMethod("get_DataGridRows", BindingFlags.IgnoreCase | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy);

			o = (Array)mi.Invoke(dg, null);

			arHeights = new System.Collections.ArrayList();

			foreach (object tempLoopVar_row in o)
			{
				row = tempLoopVar_row;
				if (row.ToString().EndsWith("DataGridRelationshipRow"))
				{
					arHeights.Add(row);
				}

			}

		}

		#endregion

		public new void BeginUpdate()
		{
			base.BeginUpdate();
		}
		public new void EndUpdate()
		{
			base.EndUpdate();
		}

		protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, Brush backBrush, Brush foreBrush, bool alignToRight)
		{
			if (!mblnPaint)
			{
				dg = this.DataGridTableStyle.DataGrid;
				cm = source;
				GetHeightList();
			}

			// once the last row is painted the first time, nudge the grid size to force a relayout
			if (source.Count - 1 == rowNum && mblnAdjust)
			{
				dg.Size = new Size(dg.Size.Width, dg.Height - 1);
				mblnAdjust = false;
				dg.Size = new Size(dg.Size.Width, dg.Height + 1);
			}

			object objData;

			g.FillRectangle(backBrush, bounds);
			objData = this.GetColumnValueAtRow(source, rowNum);
			if (objData is System.DBNull)
			{
				StringFormat sf = new StringFormat();
				sf.Alignment = StringAlignment.Center;
				sf.LineAlignment = StringAlignment.Center;
				g.DrawString(this.NullText, this.TextBox.Font, Brushes.Black, bounds, sf);
			}
			else
			{
				Bitmap b = null;
				try
				{
					if (objData is string)
					{
						System.IO.FileStream fs = new System.IO.FileStream(objData.ToString(), System.IO.FileMode.Open, System.IO.FileAccess.Read);
						b = (Bitmap)Bitmap.FromStream(fs);
						fs.Close();
					}
					else
					{
						try
						{
							// Tries skipping 78 leading bytes first; if that throws, the whole
							// array is decoded again from offset 0.
							b = ConvertToBitmap((byte[])objData, 78);
						}
						catch (Exception ei)
						{
							b = ConvertToBitmap((byte[])objData, 0);
						} // Microsoft access Photo
						// have an extra 78 bytes in the OLE Binary format.
					}

					// First, check width
					double x = (double)this.Width / (double)b.Width;
					// Example: a column 100 wide and an image 200x150 give x = 0.5, so height =
					// 75; an 80-wide image gives x = 1.25 and keeps its own height.
					int height = (int)Math.Round(b.Height * x);
					// do not enlarge the image
					if (x >= 1)
						height = b.Height;

					// Check to make sure the row height is bigger, if not, change it
					AdjustHeight(height);

					Rectangle r;
					// A narrower image is drawn at its natural size; otherwise it is squeezed to
					// the column width and the scaled height.
					if (this.Width > b.Width)
						r = new Rectangle(bounds.Left, bounds.Top, b.Width, b.Height);
					else
						r = new Rectangle(bounds.Left, bounds.Top, this.Width, height);

					g.DrawImage(b, r);

					// show if row is selected
					if (dg.IsSelected(rowNum))
					{
						SolidBrush myBrush = new SolidBrush(Color.FromArgb(64, this.DataGridTableStyle.SelectionBackColor));
						g.FillRectangle(myBrush, bounds);
						myBrush.Dispose();
					}

				}

				catch (Exception e)
				{
					StringFormat sf = new StringFormat();
					sf.Alignment = StringAlignment.Center;
					sf.LineAlignment = StringAlignment.Center;
					// On any load or draw failure the cell keeps only the background filled above.
					g.DrawString("", this.TextBox.Font, Brushes.Black, bounds, sf);
				}
				finally
				{
					if (b != null)
						b.Dispose();
				}
			}
			mblnPaint = true;

		}


		/// <summary>
		/// Left empty so no text box editor appears over the image.
		/// </summary>
		protected override void Edit(CurrencyManager source, int rowNum, Rectangle bounds, bool readOnly, string instantText, bool cellIsVisible)
		{
			//do nothing;
		}

		private void AdjustHeight(int h)
		{

			// Make sure the row height can accomodate the pic
			int oh = this.DataGridTableStyle.PreferredRowHeight;
			// Heights only ever grow here; a smaller image never shrinks rows.
			if (h > oh)
			{
				this.DataGridTableStyle.PreferredRowHeight = h;

				System.Diagnostics.Trace.WriteLine(h);

				// Rebuilds the row list when the source holds more rows than were captured.
				if (arHeights.Count < cm.Count)
				{
					GetHeightList();
				}

				for (int i = 0; i <= cm.Count - 1; i++)
				{
					// A missing row entry or Height property only skips that row.
					try
					{
						PropertyInfo pi = arHeights[i].GetType().GetProperty("Height");
						if (h > oh)
						{
							pi.SetValue(arHeights[i], h, null);
						}
					}
					catch (Exception ex)
					{
					}
				}
				//force refresh
				Size rs = dg.Size;

				// Shrinking and restoring the size makes the grid lay out again with the new
				// heights.
				dg.Size = new Size(new Point(rs.Width - 1, rs.Height - 1));
				dg.Size = rs;
			}

		}


		private Bitmap ConvertToBitmap(byte[] data, int offset)
		{
			Bitmap b;
			System.IO.MemoryStream ms = new System.IO.MemoryStream();
			ms = new System.IO.MemoryStream();
			// Copies the bytes from offset onward; an offset past the array's end throws.
			ms.Write(data, offset, data.Length - offset);
			b = new Bitmap(ms);
		    return b;
		}

	}

	#endregion

}
