/*
 * Describes a visual theme as an immutable pair of look-and-feel style and skin name. SetDefault
 * applies that pair to the process-wide default look and feel. Sorting compares only the skin
 * name, while equality and hashing use both the name and the style, so CompareTo can return 0 for
 * two skins that are not equal.
 */
using System;

using DevExpress.LookAndFeel;

namespace PelviTra
{
    public class AppSkin : IComparable
    {
        DevExpress.LookAndFeel.LookAndFeelStyle _style;
        string _skin;

        public LookAndFeelStyle Style
        {
            get { return _style; }
        }
        public string SkinName
        {
            get { return _skin; }
        }

        public AppSkin(LookAndFeelStyle pStyle, string pSkin)
        {
            _style = pStyle;
            _skin = pSkin;
        }
        public AppSkin Clone()
        {
            // The fields never change after construction, so the copy is equal to the original
            // under == and Equals.
            return new AppSkin(_style, _skin);
        }
        public void SetDefault()
        {
            // Changes UserLookAndFeel.Default, so every control that follows the default look and
            // feel is restyled.
            DevExpress.LookAndFeel.UserLookAndFeel.Default.SetStyle(_style, false, true, _skin);
        }
        public int CompareTo(Object obj)
        {
            AppSkin o = (AppSkin)obj;
            // The style is ignored here, so two skins with the same name but different styles sort
            // as equal.
            return _skin.CompareTo(o._skin);
        }
        public override string ToString()
        {
            return SkinName;
        }
        public override int GetHashCode()
        {
            // The skin name and style are combined with XOR, so skins that are equal under Equals
            // get the same hash.
            return _skin.GetHashCode()
                ^ _style.GetHashCode();
        }
        public override bool Equals(Object obj)
        {
            AppSkin o = obj as AppSkin;
            if ((object)o == null)
                return false;
            return (_skin == o._skin) 
                && (_style == o._style);
        }
        public static bool operator ==(AppSkin skin1, AppSkin skin2)
        {
            // If both are null, or both are same instance, return true.
            if (System.Object.ReferenceEquals(skin1, skin2))
            {
                // This also covers the case where both operands are null.
                return true;
            }

            // If one is null, but not both, return false.
            if (((object)skin1 == null) || ((object)skin2 == null))
            {
                return false;
            }

            // Equal only when both the skin name and the style match.
            return skin1.Equals(skin2);
        }
        public static bool operator !=(AppSkin skin1, AppSkin skin2)
        {
            return !(skin1 == skin2);
        }
    }
}
