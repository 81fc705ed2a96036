/*
 * Uses reflection to check that CursorLoader.Instance exposes 31 Cursor properties, each non-null,
 * a separate object and the same object on every read, and that Default is the system default
 * cursor.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using pelvavio.Cursors;
using Xunit;

namespace tests
{
	public class CursorLoaderTests
	{
		[Fact]
		public void EveryCursorLoadsAsItsOwnObjectAndIsCached()
		{
			PropertyInfo[] properties = typeof(CursorLoader).GetProperties()
				.Where(p => p.PropertyType == typeof(Cursor)).ToArray();
			Assert.Equal(31, properties.Length);
			var seen = new List<Cursor>();
			foreach (PropertyInfo property in properties) {
				var cursor = (Cursor)property.GetValue(CursorLoader.Instance);
				Assert.NotNull(cursor);
				Assert.DoesNotContain(seen, other => ReferenceEquals(other, cursor));
				seen.Add(cursor);
				// Reading the property a second time must give back the identical instance, which
				// only holds if the loader caches each cursor.
				Assert.Same(cursor, property.GetValue(CursorLoader.Instance));
			}
		}

		[Fact]
		public void DefaultIsTheSystemCursor()
		{
			Assert.Same(Cursors.Default, CursorLoader.Instance.Default);
		}
	}
}
