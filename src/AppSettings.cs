/*
 * Keeps the display options for the image view (caption font, border width, spacing between
 * images) and one color per file type plus a color for the selected item, as plain get/set
 * properties with no validation. The Category and Description attributes from
 * System.ComponentModel give each property a group and help text for designers such as a
 * PropertyGrid, which would list all of them under Display. Every value starts unset (a null font,
 * zero sizes and Color.Empty), so a reader sees exactly those values until something is assigned.
 */
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;


namespace Advanced_Library
{
    /// <summary>
    /// Setting bag whose properties only read and write their backing fields. No setter raises an
    /// event or checks its value.
    /// </summary>
    class AppSettings
    {
        /// <summary>
        /// Null until assigned, so code that draws captions with this font gets null from a fresh
        /// instance.
        /// </summary>
        private Font displayFont = null;
        /// <summary>
        /// Pixel counts with no range check. Negative values are stored as given.
        /// </summary>
        private int borderWidth = 0;
        private int spacing = 0;
        
        /// <summary>
        /// Color.Empty marks a file-type color as not chosen. Its IsEmpty is true, unlike a real
        /// color such as transparent black.
        /// </summary>
        private Color camera = System.Drawing.Color.Empty;        
        private Color character = System.Drawing.Color.Empty;
        private Color face = System.Drawing.Color.Empty;
        private Color hair = System.Drawing.Color.Empty;
        private Color hand = System.Drawing.Color.Empty;
        private Color light = System.Drawing.Color.Empty;
        private Color material = System.Drawing.Color.Empty;
        private Color pose = System.Drawing.Color.Empty;
        private Color prop = System.Drawing.Color.Empty;
        private Color scene = System.Drawing.Color.Empty;

        /// <summary>
        /// Color for the selected item. It is kept apart from the file-type colors and also starts
        /// as Color.Empty.
        /// </summary>
        private Color selectedImage = System.Drawing.Color.Empty;

        public AppSettings(Form1 app)
        {

        }

        /// <summary>
        /// The Description text appears as the help line for this property and the Category groups
        /// it, when shown by a property designer.
        /// </summary>
        [Description("Font used under Images")]
        [Category("Display")]
        public Font DisplayFont
        {
            get
            {
                return displayFont;
            }
            set
            {
                displayFont = value;
            }
        }

        /// <summary>
        /// The getter and setter pass the value through unchanged, so limits on the border width
        /// have to be enforced by whoever draws the border.
        /// </summary>
        [Description("Width of the border around the images in pixel ")]
        [Category("Display")]
        public int BorderWidth
        {
            get
            {
                return borderWidth;
            }
            set
            {
                borderWidth = value;
            }
        }
        [Description("Spacing between the images in pixel")]
        [Category("Display")]
        public int Spacing
        {
            get
            {
                return spacing;
            }
            set
            {
                spacing = value;
            }
        }

        
        /// <summary>
        /// Both attributes in one bracket are the same as the two stacked brackets used elsewhere.
        /// </summary>
        [Category("Display"), Description("Color used for a file of type Camera")]
        public Color Camera
        {
            get
            {
                return camera;
            }
            set
            {
                camera = value;
            }
        }

        [Category("Display"), Description("Color used for a file of type Character")]
        public Color Character
        {
            get
            {
                return character;
            }
            set
            {
                character = value;
            }
        }

        [Description("Color used for a file of type Face")]
        [Category("Display")]
        public Color Face
        {
            get
            {
                return face;
            }
            set
            {
                face = value;
            }
        }

        [Description("Color used for a file of type Hair")]
        [Category("Display")]
        public Color Hair
        {
            get
            {
                return hair;
            }
            set
            {
                hair = value;
            }
        }

        [Description("Color used for a file of type Hand")]
        [Category("Display")]
        public Color Hand
        {
            get
            {
                return hand;
            }
            set
            {
                hand = value;
            }
        }
        [Category("Display"), Description("Color used for a file of type Light")]
        public Color Light
        {
            get
            {
                return light;
            }
            set
            {
                light = value;
            }
        }

        /// <summary>
        /// One color serves both single materials and material collections.
        /// </summary>
        [Description("Color used for a file of type Material/Material Collection")]
        [Category("Display")]
        public Color Material
        {
            get
            {
                return material;
            }
            set
            {
                material = value;
            }
        }

        [Category("Display"), Description("Color used for a file of type Pose")]
        public Color Pose
        {
            get
            {
                return pose;
            }
            set
            {
                pose = value;
            }
        }

        [Description("Color used for a file of type Prop")]
        [Category("Display")]
        public Color Prop
        {
            get
            {
                return prop;
            }
            set
            {
                prop = value;
            }
        }

        [Description("Color used for a file of type Scene")]
        [Category("Display")]
        public Color Scene
        {
            get
            {
                return scene;
            }
            set
            {
                scene = value;
            }
        }

        /// <summary>
        /// Same pattern as the file-type colors: stored and returned unchanged.
        /// </summary>
        [Category("Display"), Description("Color used for the selected item")]
        public Color SelectedImage
        {
            get
            {
                return selectedImage;
            }
            set
            {
                selectedImage = value;
            }
        }
    }
}
