/*
 * Hands out custom mouse cursors for the application, built from .cur files embedded in the
 * executing assembly, through one shared object reached via Instance. Every cursor property except
 * Default has its own backing field. On its first read, the property opens the named manifest
 * resource stream, builds a Cursor from it and stores it, so later reads return that same object.
 * The cached cursors live as long as the one instance, which is never replaced once it is created.
 * No call order is needed: any property may be read first, and a cursor that is never asked for is
 * never loaded.
 */
using System.Reflection;
using System.Windows.Forms;

namespace pelvavio.Cursors
{
	/// <summary>
	/// Loads cursors embedded in the assembly on first use.
	/// </summary>
	public sealed class CursorLoader
	{
		#region Variables

		/// <summary>
		/// This is a singleton class so we store the
		/// instance as a static member.
		/// </summary>
		private static CursorLoader _instance;

		/// <summary>
		/// The default crosshair.
		/// </summary>
		private Cursor _crossDefault;

		/// <summary>
		/// Cross with a minus sign.
		/// </summary>
		private Cursor _crossMinus;

		/// <summary>
		/// Cross with a plus sign.
		/// </summary>
		private Cursor _crossPlus;

		/// <summary>
		/// Color picker cross.
		/// </summary>
		private Cursor _pipette;

		/// <summary>
		/// Backing fields for the remaining cursor properties. Each stays null until its matching
		/// getter first runs, and a null value is what triggers the load. Field names follow the
		/// resource file names rather than always the property names, for example _crop_adj_d backs
		/// Crop_Diagonal_1.
		/// </summary>
		private Cursor _arrow;
        private Cursor _arrow_over;
        private Cursor _crop;
        private Cursor _crop_adj_d;
        private Cursor _crop_adj_d2;
        private Cursor _crop_adj_h;
        private Cursor _crop_adj_v;
        private Cursor _crop_adj_all;
        private Cursor _hand;
        private Cursor _hand_close;
        private Cursor _lasso_minus;
        private Cursor _lasso_plus;
        private Cursor _poly_minus;
        private Cursor _poly_plus;
        private Cursor _poly_circle;
        private Cursor _rectangle_minus;
        private Cursor _rectangle_plus;
        private Cursor _ellipse_minus;
        private Cursor _ellipse_plus;
        private Cursor _fill_minus;
        private Cursor _fill_plus;
        private Cursor _zoom_in;
        private Cursor _zoom_out;
        private Cursor _zoom;
        private Cursor _point;
        private Cursor _move_anchor;

		#endregion

		/// <summary>
		/// Private, so the only way to get an object is through Instance. It loads nothing and
		/// leaves every cursor to be created on demand by its own getter.
		/// </summary>
		private CursorLoader()
		{
		}

		#region Cursors

		/// <summary>
		/// Gets an instance of the CursorLoader singleton.
		/// </summary>
		/// <value>CursorLoader instance.</value>
		public static CursorLoader Instance
		{
			get
			{
				// Created on the first read and kept in the static field, so all later callers
				// receive the same object and share its cached cursors.
				if (_instance == null) {
					_instance = new CursorLoader();
				}
				return _instance;
			}
		}

		/// <summary>
		/// Cursors.Default.
		/// </summary>
		public Cursor Default
		{
			// Returns the built-in Windows Forms default cursor directly rather than an embedded
			// one, so it needs no backing field and nothing is cached here.
			get { return System.Windows.Forms.Cursors.Default; }
		}

		/// <summary>
		/// Crosshair.
		/// </summary>
		public Cursor Cross
		{
			get
			{
				// A null field means this cursor has not been built yet. Once assigned, the field
				// is never cleared, so a successful load happens at most once per process.
				if (_crossDefault == null) {
					// The executing assembly is the one that contains this class, which is where
					// the .cur files are looked up.
					Assembly assembly = Assembly.GetExecutingAssembly();
					// The string must match the embedded file's manifest name exactly: the default
					// namespace, folder and file name joined by dots. If nothing matches,
					// GetManifestResourceStream returns null. If the Cursor constructor throws,
					// the field stays null and the next read tries again.
					_crossDefault = new System.Windows.Forms.Cursor(assembly.GetManifestResourceStream("pelvavio.Cursors.resources.cursor_crosshair.cur"));
				}
				return _crossDefault;
			}
		}

		/// <summary>
		/// Cross with minus sign.
		/// </summary>
		public Cursor CrossMinus
		{
			get
			{
				if (_crossMinus == null) {
					Assembly assembly = Assembly.GetExecutingAssembly();
					// Same load-once pattern as Cross, reading the minus-sign crosshair file. A
					// mistyped name here affects only this property.
					_crossMinus = new System.Windows.Forms.Cursor(assembly.GetManifestResourceStream("pelvavio.Cursors.resources.cursor_crosshair_minus.cur"));
				}
				return _crossMinus;
			}
		}

		/// <summary>
		/// Cross with plus sign.
		/// </summary>
		public Cursor CrossPlus
		{
			get
			{
				if (_crossPlus == null) {
					Assembly assembly = Assembly.GetExecutingAssembly();
					// Plus-sign crosshair, loaded and cached independently of the minus variant,
					// so reading one never loads the other.
					_crossPlus = new System.Windows.Forms.Cursor(assembly.GetManifestResourceStream("pelvavio.Cursors.resources.cursor_crosshair_plus.cur"));
				}
				return _crossPlus;
			}
		}

		/// <summary>
		/// Color picker cross.
		/// </summary>
		public Cursor Pipette
		{
			get
			{
				if (_pipette == null) {
					Assembly assembly = Assembly.GetExecutingAssembly();
					// Pipette is backed by the eyedrop file. The property name and the file name
					// differ, so search by file name when renaming or replacing the resource.
					_pipette = new System.Windows.Forms.Cursor(assembly.GetManifestResourceStream("pelvavio.Cursors.resources.cursor_eyedrop.cur"));
				}
				return _pipette;
			}
		}

        public Cursor Arrow
        {
            get
            {
                // From here on the getters qualify the field with this, but they behave the same
                // as the ones above: check for null, load once, then return the cached object.
                if ( this._arrow == null)
                {
                    Assembly assembly = Assembly.GetExecutingAssembly();
                    _arrow = new System.Windows.Forms.Cursor(assembly.GetManifestResourceStream("pelvavio.Cursors.resources.cursor_arrow.cur"));
                }
                return _arrow;
            }
        }

        public Cursor Arrow_Over
        {
            get
            {
                if (this._arrow_over == null)
                {
                    Assembly assembly = Assembly.GetExecutingAssembly();
                    // Arrow_Over has its own file and field, separate from Arrow, so the two can
                    // be swapped on a control without any reload.
                    _arrow_over = new System.Windows.Forms.Cursor(assembly.GetManifestResourceStream("pelvavio.Cursors.resources.cursor_arrow_over.cur"));
                }
                return _arrow_over;
            }
        }

        public Cursor Crop
        {
            get
            {
                if (this._crop == null)
                {
                    Assembly assembly = Assembly.GetExecutingAssembly();
                    // Crop loads the plain crop file. The adjustment cursors below each have their
                    // own file and field, so none of them shares an object with this one.
                    _crop = new System.Windows.Forms.Cursor(assembly.GetManifestResourceStream("pelvavio.Cursors.resources.cursor_crop.cur"));
                }
                return _crop;
            }
        }

        public Cursor Crop_Diagonal_1
        {
            get
            {
                if (this._crop_adj_d == null)
                {
                    Assembly assembly = Assembly.GetExecutingAssembly();
                    // Crop_Diagonal_1 maps to the d file and Crop_Diagonal_2 to the d2 file.
                    // Exchanging either resource name would swap the cursors shown for the two
                    // diagonals.
                    _crop_adj_d = new System.Windows.Forms.Cursor(assembly.GetManifestResourceStream("pelvavio.Cursors.resources.cursor_crop_adj_d.cur"));
                }
                return _crop_adj_d;
            }
        }

        public Cursor Crop_Diagonal_2
        {
            get
            {
                if (this._crop_adj_d2 == null)
                {
                    Assembly assembly = Assembly.GetExecutingAssembly();
                    _crop_adj_d2 = new System.Windows.Forms.Cursor(assembly.GetManifestResourceStream("pelvavio.Cursors.resources.cursor_crop_adj_d2.cur"));
                }
                return _crop_adj_d2;
            }
        }

        public Cursor Crop_Horizontal
        {
            get
            {
                if (this._crop_adj_h == null)
                {
                    Assembly assembly = Assembly.GetExecutingAssembly();
                    // Crop_Horizontal reads the _h file; Crop_Vertical below reads the _v file.
                    // Keep the suffix and the property paired when editing.
                    _crop_adj_h = new System.Windows.Forms.Cursor(assembly.GetManifestResourceStream("pelvavio.Cursors.resources.cursor_crop_adj_h.cur"));
                }
                return _crop_adj_h;
            }
        }

        public Cursor Crop_Vertical
        {
            get
            {
                if (this._crop_adj_v == null)
                {
                    Assembly assembly = Assembly.GetExecutingAssembly();
                    _crop_adj_v = new System.Windows.Forms.Cursor(assembly.GetManifestResourceStream("pelvavio.Cursors.resources.cursor_crop_adj_v.cur"));
                }
                return _crop_adj_v;
            }
        }

        public Cursor Crop_All
        {
            get
            {
                if (this._crop_adj_all == null)
                {
                    Assembly assembly = Assembly.GetExecutingAssembly();
                    // Crop_All reads the adj_all file and caches it in _crop_adj_all, apart from
                    // the other crop cursors.
                    _crop_adj_all = new System.Windows.Forms.Cursor(assembly.GetManifestResourceStream("pelvavio.Cursors.resources.cursor_crop_adj_all.cur"));
                }
                return _crop_adj_all;
            }
        }

        public Cursor Hand
        {
            get
            {
                if (this._hand == null)
                {
                    Assembly assembly = Assembly.GetExecutingAssembly();
                    // Hand and Hand_Close are two separate cached objects. Switching a control
                    // between them only swaps references after each has been loaded once.
                    _hand = new System.Windows.Forms.Cursor(assembly.GetManifestResourceStream("pelvavio.Cursors.resources.cursor_hand.cur"));
                }
                return _hand;
            }
        }

        public Cursor Hand_Close
        {
            get
            {
                if (this._hand_close == null)
                {
                    Assembly assembly = Assembly.GetExecutingAssembly();
                    _hand_close = new System.Windows.Forms.Cursor(assembly.GetManifestResourceStream("pelvavio.Cursors.resources.cursor_hand_close.cur"));
                }
                return _hand_close;
            }
        }

        public Cursor Lasso_Minus
        {
            get
            {
                if (this._lasso_minus == null)
                {
                    Assembly assembly = Assembly.GetExecutingAssembly();
                    // Lasso, ellipse, fill, rectangle and poly cursors come in minus and plus
                    // pairs. Each member of a pair has its own field and file and is loaded only
                    // when that member is read.
                    _lasso_minus = new System.Windows.Forms.Cursor(assembly.GetManifestResourceStream("pelvavio.Cursors.resources.cursor_lasso_minus.cur"));
                }
                return _lasso_minus;
            }
        }

        public Cursor Lasso_Plus
        {
            get
            {
                if (this._lasso_plus == null)
                {
                    Assembly assembly = Assembly.GetExecutingAssembly();
                    // Plus variant of the lasso, independent of Lasso_Minus above.
                    _lasso_plus = new System.Windows.Forms.Cursor(assembly.GetManifestResourceStream("pelvavio.Cursors.resources.cursor_lasso_plus.cur"));
                }
                return _lasso_plus;
            }
        }

        public Cursor Ellipse_Minus
        {
            get
            {
                if (this._ellipse_minus == null)
                {
                    Assembly assembly = Assembly.GetExecutingAssembly();
                    // Ellipse minus variant. Note that the getters here are not in the same order
                    // as the field declarations, which does not matter because each getter touches
                    // only its own field.
                    _ellipse_minus = new System.Windows.Forms.Cursor(assembly.GetManifestResourceStream("pelvavio.Cursors.resources.cursor_ellipse_minus.cur"));
                }
                return _ellipse_minus;
            }
        }

        public Cursor Ellipse_Plus
        {
            get
            {
                if (this._ellipse_plus == null)
                {
                    Assembly assembly = Assembly.GetExecutingAssembly();
                    _ellipse_plus = new System.Windows.Forms.Cursor(assembly.GetManifestResourceStream("pelvavio.Cursors.resources.cursor_ellipse_plus.cur"));
                }
                return _ellipse_plus;
            }
        }

        public Cursor Fill_Minus
        {
            get
            {
                if (this._fill_minus == null)
                {
                    Assembly assembly = Assembly.GetExecutingAssembly();
                    // Fill minus variant, loaded from its own file the first time it is read.
                    _fill_minus = new System.Windows.Forms.Cursor(assembly.GetManifestResourceStream("pelvavio.Cursors.resources.cursor_fill_minus.cur"));
                }
                return _fill_minus;
            }
        }

        public Cursor Fill_Plus
        {
            get
            {
                if (this._fill_plus == null)
                {
                    Assembly assembly = Assembly.GetExecutingAssembly();
                    _fill_plus = new System.Windows.Forms.Cursor(assembly.GetManifestResourceStream("pelvavio.Cursors.resources.cursor_fill_plus.cur"));
                }
                return _fill_plus;
            }
        }

        public Cursor Rectangle_Minus
        {
            get
            {
                if (this._rectangle_minus == null)
                {
                    Assembly assembly = Assembly.GetExecutingAssembly();
                    // Rectangle minus variant; Rectangle_Plus below follows the same pattern with
                    // the plus file.
                    _rectangle_minus = new System.Windows.Forms.Cursor(assembly.GetManifestResourceStream("pelvavio.Cursors.resources.cursor_rectangle_minus.cur"));
                }
                return _rectangle_minus;
            }
        }

        public Cursor Rectangle_Plus
        {
            get
            {
                if (this._rectangle_plus == null)
                {
                    Assembly assembly = Assembly.GetExecutingAssembly();
                    _rectangle_plus = new System.Windows.Forms.Cursor(assembly.GetManifestResourceStream("pelvavio.Cursors.resources.cursor_rectangle_plus.cur"));
                }
                return _rectangle_plus;
            }
        }

        public Cursor Poly_Minus
        {
            get
            {
                if (this._poly_minus == null)
                {
                    Assembly assembly = Assembly.GetExecutingAssembly();
                    // Poly minus variant. Poly_Plus and Poly_Circle below are separate resources
                    // in the same poly group.
                    _poly_minus = new System.Windows.Forms.Cursor(assembly.GetManifestResourceStream("pelvavio.Cursors.resources.cursor_poly_minus.cur"));
                }
                return _poly_minus;
            }
        }

        public Cursor Poly_Plus
        {
            get
            {
                if (this._poly_plus == null)
                {
                    Assembly assembly = Assembly.GetExecutingAssembly();
                    _poly_plus = new System.Windows.Forms.Cursor(assembly.GetManifestResourceStream("pelvavio.Cursors.resources.cursor_poly_plus.cur"));
                }
                return _poly_plus;
            }
        }

        public Cursor Poly_Circle
        {
            get
            {
                if (this._poly_circle == null)
                {
                    Assembly assembly = Assembly.GetExecutingAssembly();
                    // Poly_Circle has no minus or plus counterpart and is cached in _poly_circle
                    // like the rest.
                    _poly_circle = new System.Windows.Forms.Cursor(assembly.GetManifestResourceStream("pelvavio.Cursors.resources.cursor_poly_circle.cur"));
                }
                return _poly_circle;
            }
        }

        public Cursor Zoom_In
        {
            get
            {
                if (this._zoom_in == null)
                {
                    Assembly assembly = Assembly.GetExecutingAssembly();
                    // Zoom_In, Zoom_Out and Zoom load three distinct files, so each may be shown
                    // without loading the others.
                    _zoom_in = new System.Windows.Forms.Cursor(assembly.GetManifestResourceStream("pelvavio.Cursors.resources.cursor_zoom_in.cur"));
                }
                return _zoom_in;
            }
        }

        public Cursor Zoom_Out
        {
            get
            {
                if (this._zoom_out == null)
                {
                    Assembly assembly = Assembly.GetExecutingAssembly();
                    _zoom_out = new System.Windows.Forms.Cursor(assembly.GetManifestResourceStream("pelvavio.Cursors.resources.cursor_zoom_out.cur"));
                }
                return _zoom_out;
            }
        }

        public Cursor Zoom
        {
            get
            {
                if (this._zoom == null)
                {
                    Assembly assembly = Assembly.GetExecutingAssembly();
                    // Plain zoom cursor, separate from the in and out variants above it.
                    _zoom = new System.Windows.Forms.Cursor(assembly.GetManifestResourceStream("pelvavio.Cursors.resources.cursor_zoom.cur"));
                }
                return _zoom;
            }
        }

        public Cursor Point
        {
            get
            {
                if (this._point == null)
                {
                    Assembly assembly = Assembly.GetExecutingAssembly();
                    // Point reads cursor_point.cur and keeps it in _point.
                    _point = new System.Windows.Forms.Cursor(assembly.GetManifestResourceStream("pelvavio.Cursors.resources.cursor_point.cur"));
                }
                return _point;
            }
        }

        public Cursor Move_Anchor
        {
            get
            {
                if (this._move_anchor == null)
                {
                    Assembly assembly = Assembly.GetExecutingAssembly();
                    // Move_Anchor is the last cursor. A new cursor needs a null field above plus a
                    // getter in this same shape, with a resource name that matches the embedded
                    // file exactly.
                    _move_anchor = new System.Windows.Forms.Cursor(assembly.GetManifestResourceStream("pelvavio.Cursors.resources.cursor_move_anchor.cur"));
                }
                return _move_anchor;
            }
        }
		#endregion
	}
}
