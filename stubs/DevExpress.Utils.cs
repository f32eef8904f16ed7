// Stand-in for DevExpress WinForms v11.1 (DevExpress.Utils), a library no package registry serves.
// Built on System.Windows.Forms; holds only the members the program calls.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum HorzAlignment
    {
        Default,
        Far
    }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
    }

    /// <summary>
    /// Colours and font of a control. When the object belongs to a control, BackColor, ForeColor
    /// and Font are passed on to it; otherwise (focused/disabled looks) they are only kept.
    /// </summary>
    public class AppearanceObject
    {
        private readonly AppearanceOptions m_Options = new AppearanceOptions();
        private readonly TextOptions m_TextOptions = new TextOptions();
        private Color m_BackColor = Color.Empty;
        private Color m_ForeColor = Color.Empty;
        private Font m_Font;
        private Control m_Wlasciciel;

        public AppearanceObject()
        {
        }

        internal AppearanceObject(Control wlasciciel)
        {
            m_Wlasciciel = wlasciciel;
        }

        /// <summary>Control the values go to; set when the owner is known later.</summary>
        internal Control Wlasciciel
        {
            get { return m_Wlasciciel; }
            set
            {
                m_Wlasciciel = value;
                Zastosuj();
            }
        }

        public Color BackColor
        {
            get { return m_BackColor; }
            set
            {
                m_BackColor = value;
                Zastosuj();
            }
        }

        public Color ForeColor
        {
            get { return m_ForeColor; }
            set
            {
                m_ForeColor = value;
                Zastosuj();
            }
        }

        public Font Font
        {
            get { return m_Font; }
            set
            {
                m_Font = value;
                Zastosuj();
            }
        }

        public Color BorderColor { get; set; }

        public AppearanceOptions Options
        {
            get { return m_Options; }
        }

        public TextOptions TextOptions
        {
            get { return m_TextOptions; }
        }

        private void Zastosuj()
        {
            if (m_Wlasciciel == null)
            {
                return;
            }
            if (!m_BackColor.IsEmpty)
            {
                m_Wlasciciel.BackColor = m_BackColor;
            }
            if (!m_ForeColor.IsEmpty)
            {
                m_Wlasciciel.ForeColor = m_ForeColor;
            }
            if (m_Font != null)
            {
                m_Wlasciciel.Font = m_Font;
            }
        }
    }

    /// <summary>
    /// Serialized image list of an ImageCollection (what a .resx would carry).
    /// </summary>
    public sealed class ImageCollectionStreamer
    {
    }

    /// <summary>Images of an ImageCollection; the program's resources carry none, so none is kept.</summary>
    public class ImageCollectionImages
    {
        /// <summary>Names the image at index; with no image there, the name is not kept.</summary>
        public void SetKeyName(int index, string name)
        {
        }
    }

    /// <summary>Images of a BarManager's items (by ImageIndex); the program's resources carry none.</summary>
    public class ImageCollection : Component, ISupportInitialize
    {
        private readonly ImageCollectionImages m_Images = new ImageCollectionImages();

        public ImageCollection(IContainer container)
        {
            container.Add(this);
        }

        public Size ImageSize { get; set; }

        public ImageCollectionStreamer ImageStream { get; set; }

        public ImageCollectionImages Images
        {
            get { return m_Images; }
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }

    /// <summary>The one tool-tip component the editors share for their ToolTip texts.</summary>
    internal static class WspolnaPodpowiedz
    {
        private static ToolTip s_ToolTip;

        internal static void Ustaw(Control control, string tekst)
        {
            if (s_ToolTip == null)
            {
                s_ToolTip = new ToolTip();
            }
            s_ToolTip.SetToolTip(control, tekst);
        }
    }
}
