/*
 * Holds the colour schemes for the display frames as six-digit hex strings and picks a set
 * according to the user's FlashStyle setting. Each FrameColors entry names a design and gives its
 * text, frame-edge and frame colours. The entries are built at type initialisation through
 * HexFromRGB.
 */
namespace WELVINEX
{
using static Settings;

    class MyColor
    {
        #region fields

        public static string Black = "000000";
        public static string White = "FFFFFF";

        /// <summary>
        /// Evaluated on every read, so a change of FlashStyle switches the set on the next access.
        /// Only the exact string "Frames" selects framedesigns; any other value gives
        /// defaultdesigns.
        /// </summary>
        public static FrameColors[] designs
        {
            get {
                // frame colors
            if (UserSettings.FlashStyle == "Frames")
                return framedesigns;
            else
                return defaultdesigns;
            }
            
        }

        /// <summary>
        /// Entries are ordered, so a caller indexing designs gets different schemes if entries are
        /// inserted or reordered.
        /// </summary>
        public static FrameColors[] framedesigns = new FrameColors[]
            { 
                 // colors:  255, 255, 255 := FFFFFF   
                new FrameColors("black and white",      HexFromRGB(255,255,255), HexFromRGB(0,0,0), HexFromRGB(255,255,255)),

                 // colors:  235, 0, 135 := EB0087
                new FrameColors("hot304",               HexFromRGB(235,0,135), HexFromRGB(235,0,135), HexFromRGB(102,51,153)),

                // colors:  186, 242, 51 := BAF233
                new FrameColors("ascetic limet",        HexFromRGB(186,242,51), HexFromRGB(0,163,61), HexFromRGB(187,242,51)),

                // colors:  255, 255, 255 := FFFFFF
                // colors:  255, 225, 250 := FFE1FA
                new FrameColors("snose",                HexFromRGB(255,255,255), HexFromRGB(255,225,250), HexFromRGB(255,255,255)),

                // colors:  213,151,88 := d59758
                // colors:  139, 92, 42 := 8b5c2a
                new FrameColors("cheap chocolate",      HexFromRGB(213,151,88), HexFromRGB(139,92,42), HexFromRGB(213,151,88)),



                // colors: text:  255, 230, 0 := ffe600
                // colors:  0 0 0 := 000000
                new FrameColors("working place",   HexFromRGB(255,230,0), HexFromRGB(0,0,0), HexFromRGB(255,230,0)),

                // colors: text:  181, 82, 177
                // colors: text:  178,178,178 := b2b2b2
                new FrameColors("game boy",             HexFromRGB(181,82,177), HexFromRGB(181,82,177), HexFromRGB(178,178,178)),

                // RED HOT
                new FrameColors("red hot",             HexFromRGB(255,0,0), HexFromRGB(255,0,0), HexFromRGB(143,0,0))
            };

        /// <summary>
        /// The single scheme used for any style other than "Frames".
        /// </summary>
        public static FrameColors[] defaultdesigns
            = {new FrameColors("glitch default",    HexFromRGB(255,255,0), HexFromRGB(0,0,0), HexFromRGB(255,255,255)) // colors:  255, 255, 0 := ffff00
            };
        #endregion

        #region methods
        public MyColor() { }

        /// <summary>
        /// funkce co vrati ofixovy hexadecimalni zapis barvy, tak jak jej flash php a dalsi pouzivaji v na6ich souborech
        /// </summary>
        /// <param name="r"></param>
        /// <param name="g"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static string HexFromRGB(int r, int g, int b)
        {
            // Concatenates two digits per channel with no prefix; for example (235,0,135) gives
            // "EB" + "00" + "87" = "EB0087".
            return RGBtoHEX(r) + RGBtoHEX(g) + RGBtoHEX(b);
        }

        /// <summary>
        /// Splits the value into a high and low digit by /16 and %16, e.g. 187 gives 11 and 11,
        /// which is "BB"; 5 gives 0 and 5, which is "05". Only values 0–255 yield two hex digits.
        /// </summary>
        private static string RGBtoHEX(int Value)
        {
            int FirstNum = Value / 16;
            int SecondNum = Value % 16;
            string Final = null;

            if (FirstNum >= 10)
            {
                if (FirstNum == 10)
                {
                    Final = "A";
                }
                if (FirstNum == 11)
                {
                    Final = "B";
                }
                if (FirstNum == 12)
                {
                    Final = "C";
                }
                if (FirstNum == 13)
                {
                    Final = "D";
                }
                if (FirstNum == 14)
                {
                    Final = "E";
                }
                if (FirstNum == 15)
                {
                    Final = "F";
                }
            }
            else
            {
                // Digits under ten come from ToString, which keeps the leading zero for values
                // below 16.
                Final = FirstNum.ToString();
            }

            if (SecondNum >= 10)
            {
                if (SecondNum == 10)
                {
                    Final = Final + "A";
                }
                if (SecondNum == 11)
                {
                    Final = Final + "B";
                }
                if (SecondNum == 12)
                {
                    Final = Final + "C";
                }
                if (SecondNum == 13)
                {
                    Final = Final + "D";
                }
                if (SecondNum == 14)
                {
                    Final = Final + "E";
                }
                if (SecondNum == 15)
                {
                    Final = Final + "F";
                }
            }
            else
            {
                // The int is appended through string concatenation, giving its decimal digit.
                Final = Final + SecondNum;
            }
            return Final;
        }
        #endregion
     }

    /// <summary>
    /// Plain holder with public, mutable fields; the shared arrays in MyColor hand out these same
    /// instances.
    /// </summary>
    class FrameColors
    {
        public string name, // jméno designu
                text, // barva textu
                ffg,  // barva okraje kolem frameu
                fbg;  // barva frameu
        
        /// <summary>
        /// The argument order is text, then edge (ffg), then frame (fbg).
        /// </summary>
        public FrameColors(string frameName, string textColor, string foreColor, string backColor)
            {
                name = frameName;
                text = textColor;
                ffg = foreColor;
                fbg = backColor;
            }
    }
}
