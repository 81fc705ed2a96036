using System;
using System.Windows.Forms;
using pelvavio.Cursors;

namespace example
{
	/// <summary>
	/// Prints the size and hot spot of each CursorLoader property named on the command line.
	/// </summary>
	internal static class Program
	{
		private static void Main(string[] args)
		{
			foreach (string name in args) {
				Cursor cursor = (Cursor)typeof(CursorLoader).GetProperty(name).GetValue(CursorLoader.Instance);
				Console.WriteLine("{0}: size {1}x{2}, hot spot {3},{4}", name, cursor.Size.Width, cursor.Size.Height, cursor.HotSpot.X, cursor.HotSpot.Y);
			}
		}
	}
}
