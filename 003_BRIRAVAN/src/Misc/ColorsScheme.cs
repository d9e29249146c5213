/*
 * Holds a colour scheme of fourteen entries laid out as panel/text pairs, each panel at an even
 * index with its text colour at the next odd index, plus a sixteen-colour palette that can be
 * stepped through. Both arrays and the palette cursor are static, so every instance reads and
 * writes the same data. The Color_Changed event belongs to each instance and fires only for
 * changes made through that instance's SetColorsScheme or property setters. SetColorsScheme can
 * derive each text colour from its panel's brightness. ChangeColorBrightness is a standalone
 * helper that moves a colour toward black or white.
 */
using System;
using System.Windows.Forms;
using System.Drawing;


namespace BRIRAVAN.Misc
{
    public class ColorsScheme
    {
        /// <summary>
        /// These constants index _colorScheme: every panel index is even and its text index is
        /// panel + 1, which the parity checks in SetPanelColor, SetTextColor and SetTextColorAuto
        /// rely on.
        /// </summary>
        public const int TOP_PANEL = 0;
        public const int TOP_TEXT = 1;
        public const int FRONT_PANEL = 2;
        public const int FRONT_TEXT = 3;
        public const int BACK_PANEL = 4;
        public const int BACK_TEXT = 5;
        public const int SELECT_PANEL = 6;
        public const int SELECT_TEXT = 7;
        public const int NORMAL_PANEL = 8;
        public const int NORMAL_TEXT = 9;
        public const int WARNING_PANEL = 10;
        public const int WARNING_TEXT = 11;
        public const int ERROR_PANEL = 12;
        public const int ERROR_TEXT = 13;


        /// <summary>
        /// Sixteen colours, indexes 0 to 15; GetNextColorPalette wraps back to 0 after 15.
        /// </summary>
        private static Color[] _colorPalette ={  
                                              Color.DarkBlue,                //0
                                              Color.Red,                     //1
                                              Color.Green,                   //2
                                              Color.Pink,                    //3
                                              Color.DarkOrchid,              //4
                                              Color.Gold,                    //5
                                              Color.Orange,                  //6
                                              Color.Teal,                    //7
                                              Color.BlueViolet,              //8

                                              Color.DarkSalmon,              //9
                                              Color.Fuchsia,                 //10
                                              Color.Coral,                   //11
                                              Color.Brown,                   //12
                                              Color.Aqua,                    //13
                                              Color.YellowGreen,              //14
                                              Color.LightSteelBlue          //15

                                         };


        /// <summary>
        /// Default scheme with one entry per constant above, in the same order; SetColorsScheme
        /// treats an array of exactly this length (14) as a full replacement.
        /// </summary>
        private static Color[] _colorScheme = new Color[]
        {
            Color.FromArgb(100,120,140),
            Color.Black,
            Color.FromArgb(224, 224, 224),
            Color.Black,
            Color.FromArgb(210, 220, 230),
            Color.Black,
            Color.DarkRed,
            Color.White,
            Color.White,
            Color.Black,
            Color.Yellow,
            Color.Black,
            Color.Red,
            Color.Black
        };

        /// <summary>
        /// Cursor into _colorPalette shared by all instances; it must stay within 0..15, since
        /// GetCurrentColorPalette indexes with it unchecked.
        /// </summary>
        public static int PaletteIndex = 0;


        public Color GetColorPalette(int index)
        {
            // Only indexes at or beyond the end are rejected here with a plain Exception; a
            // negative index fails in the array access itself.
            if ( index >= _colorPalette.Length )
            {
                throw new System.Exception("Out off range color palette code " ); 
            }
            return _colorPalette[index];
        }

        public Color GetNextColorPalette()
        {
            // The cursor moves before the read, so from 0 the first call returns index 1 (Red);
            // after index 15 it wraps and returns index 0 (DarkBlue).
            PaletteIndex++;
            if ( PaletteIndex >= _colorPalette.Length )
            {
                PaletteIndex = 0;
            }
            return _colorPalette[PaletteIndex];
        }

        public Color GetCurrentColorPalette()
        {
            // Reads without moving the cursor, so it returns the colour last handed out by
            // GetNextColorPalette.
            return _colorPalette[PaletteIndex];
        }


        /// <summary>
        /// Initialised with an empty delegate so it can be raised without a null check even when
        /// nobody has subscribed.
        /// </summary>
        public event EventHandler Color_Changed = delegate { };


        /// <summary>
        /// Nothing to set up: the scheme lives in static fields, so a new instance starts with
        /// whatever scheme earlier instances left.
        /// </summary>
        public ColorsScheme()
        {
 
        }



        /// <summary>
        /// Accepts either a full scheme or a short list of panel colours. With exactly 14 entries
        /// each one is copied verbatim, text colours included, and the event is raised even if
        /// nothing differed. With any other length, up to the first seven entries are taken as
        /// panels in the order top, front, back, select, normal, warning, error, and later entries
        /// are ignored. Each panel that really changes gets an automatic black or white text
        /// colour, and the event fires if any panel changed.
        /// </summary>
        public void SetColorsScheme( Color[] col )
        {
            bool changed = false;
            if ( col.Length == 14 )
            {
                for ( int i=0; i<col.Length;i++ )
                {
                    if ( _colorScheme[i] != col[i] )
                    {
                        _colorScheme[i] = col[i]; 
                    }
                }
                changed = true;
            }
            else
            { 
                if ( col.Length > 0 )
                {
                    // An unchanged panel keeps its current text colour, even if that colour does
                    // not follow the brightness rule.
                    if ( _colorScheme[TOP_PANEL] != col[ 0 ] )
                    {
                        _colorScheme[ TOP_PANEL ] = col[ 0 ];
                        // GetBrightness returns HSL lightness in 0..1: for the default top panel
                        // (100,120,140) it is (140+100)/2/255 ≈ 0.47, below 0.5, so the text
                        // becomes White, while (224,224,224) gives about 0.88 and Black text.
                        if ( _colorScheme[ TOP_PANEL ].GetBrightness() < 0.5 )
                        {
                            _colorScheme[ TOP_TEXT ] = Color.White;  
                        }
                        else
                        {
                            _colorScheme[TOP_TEXT] = Color.Black;
                        }
                        changed = true;
                    }
                }

                if ( col.Length > 1 )
                {
                    if ( _colorScheme[FRONT_PANEL] != col[ 1 ] )
                    {
                        _colorScheme[ FRONT_PANEL ] = col[ 1 ];
                        if ( _colorScheme[ FRONT_PANEL ].GetBrightness() < 0.5 )
                        {
                            _colorScheme[ FRONT_TEXT ] = Color.White;
                        }
                        else
                        {
                            _colorScheme[FRONT_TEXT] = Color.Black;
                        }
                        changed = true;
                    }
                }

                if ( col.Length > 2 )
                {
                    if ( _colorScheme[BACK_PANEL] != col[ 2 ] )
                    {
                        _colorScheme[ BACK_PANEL ] = col[ 2 ];
                        if ( _colorScheme[ BACK_PANEL ].GetBrightness() < 0.5 )
                        {
                            _colorScheme[ BACK_TEXT ] = Color.White;
                        }
                        else
                        {
                            _colorScheme[BACK_TEXT] = Color.Black;
                        }
                        changed = true;
                    }
                }

                if ( col.Length > 3 )
                {
                    if ( _colorScheme[SELECT_PANEL] != col[ 3 ] )
                    {
                        _colorScheme[ SELECT_PANEL ] = col[ 3 ];
                        if ( _colorScheme[ SELECT_PANEL ].GetBrightness() < 0.5 )
                        {
                            _colorScheme[ SELECT_TEXT ] = Color.White;
                        }
                        else
                        {
                            _colorScheme[SELECT_TEXT] = Color.Black;
                        }
                        changed = true;
                    }
                }

                if ( col.Length > 4 )
                {
                    if ( _colorScheme[NORMAL_PANEL] != col[ 4 ] )
                    {
                        _colorScheme[ NORMAL_PANEL ] = col[ 4 ];
                        if ( _colorScheme[ NORMAL_PANEL ].GetBrightness() < 0.5 )
                        {
                            _colorScheme[ NORMAL_TEXT ] = Color.White;
                        }
                        else
                        {
                            _colorScheme[NORMAL_TEXT] = Color.Black;
                        }
                        changed = true;
                    }
                }


                if ( col.Length > 5 )
                {
                    if ( _colorScheme[WARNING_PANEL] != col[ 5 ] )
                    {
                        _colorScheme[ WARNING_PANEL ] = col[ 5 ];
                        if ( _colorScheme[ WARNING_PANEL ].GetBrightness() < 0.5 )
                        {
                            _colorScheme[ WARNING_TEXT ] = Color.White;
                        }
                        else
                        {
                            _colorScheme[WARNING_TEXT] = Color.Black;
                        }
                        changed = true;
                    }
                }

                if ( col.Length > 6 )
                {
                    if ( _colorScheme[ERROR_PANEL] != col[ 6 ] )
                    {
                        _colorScheme[ ERROR_PANEL ] = col[ 6 ];
                        if ( _colorScheme[ ERROR_PANEL ].GetBrightness() < 0.5 )
                        {
                            _colorScheme[ ERROR_TEXT ] = Color.White;
                        }
                        else
                        {
                            _colorScheme[ERROR_TEXT] = Color.Black;
                        }
                        changed = true;
                    }
                }  
            }

            // One event per call, however many panels changed.
            if ( changed )
            {
                Color_Changed(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Returns the static array itself, not a copy, so writing into it changes the scheme for
        /// every instance without raising Color_Changed.
        /// </summary>
        public Color[] GetColorsScheme()
        {
            return _colorScheme;
        }

        /// <summary>
        /// No range check; indexes outside 0..13 throw from the array access.
        /// </summary>
        public Color GetColor( int index )
        {
            return _colorScheme[index];
        }

        /// <summary>
        /// Only even (panel) indexes are written and odd ones are ignored. No event is raised and
        /// the paired text colour is left as is; SetTextColorAuto with index + 1 recomputes it.
        /// </summary>
        public void SetPanelColor( int index, Color clr )
        {
            if ( index % 2 != 0 )
            {
                return;
            }
            _colorScheme[index] = clr;
        }

        /// <summary>
        /// Only odd (text) indexes are written; no event is raised.
        /// </summary>
        public void SetTextColor( int index, Color clr )
        {
            if( index %2 != 1 )
            {
                return;
            }
            _colorScheme[index] = clr;
        }

        /// <summary>
        /// Sets the text colour at an odd index to White or Black from the brightness of the panel
        /// just before it, with the same 0.5 threshold as SetColorsScheme. For example, index 7
        /// reads SELECT_PANEL, DarkRed (139,0,0) by default, lightness 139/2/255 ≈ 0.27, and gets
        /// White. No event is raised.
        /// </summary>
        public void SetTextColorAuto(int index)
        {
            if (index%2 != 1 || index < 1)
            {
                return;
            }
            Color color = _colorScheme[index-1];
            if( color.GetBrightness() < 0.5 )
            {
                _colorScheme[index] = Color.White; 
            }
            else
            {
                _colorScheme[index] = Color.Black;
            }
        }




        /// <summary>
        /// Pobiera lub ustawia Kolor tła głównego TopPanel i GistoryPanel np. zmiana przy zmianie wartości
        /// </summary>
        public Color ColorTopPanel
        {
            get
            {
                return _colorScheme[TOP_PANEL];
            }
            // Like every property setter here, it raises Color_Changed only when the value differs
            // and, unlike SetColorsScheme, never adjusts the paired text colour.
            set
            {
                if ( _colorScheme[TOP_PANEL] != value )
                {
                    _colorScheme[TOP_PANEL] = value; 
                    Color_Changed(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Pobiera lub ustawia Kolor tekstu zakładek np. menu
        /// </summary>
        public Color ColorTopText
        {
            get
            {
                return _colorScheme[TOP_TEXT];
            }
            set
            {
                if ( _colorScheme[TOP_TEXT] != value )
                {
                    _colorScheme[TOP_TEXT] = value; 
                    Color_Changed(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Pobiera lub ustawia Kolor tła panelu przedniego np. trees
        /// </summary>
        public Color ColorFrontPanel
        {
            get
            {
                return _colorScheme[FRONT_PANEL];
            }
            set
            {
                if ( _colorScheme[FRONT_PANEL] != value )
                {
                    _colorScheme[FRONT_PANEL] = value; 
                    Color_Changed(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Pobiera lub ustawia Kolory tekstu panelu przedniego np. treeview
        /// </summary>
        public Color ColorFrontText
        {
            get
            {
                return _colorScheme[FRONT_TEXT];
            }
            set
            {
                if ( _colorScheme[FRONT_TEXT] != value )
                {
                    _colorScheme[FRONT_TEXT] = value; 
                    Color_Changed(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Pobiera lub ustawia Kolor tła panelu głównego np. listwievmenu
        /// </summary>
        public Color ColorBackPanel
        {
            get
            {
                return _colorScheme[BACK_PANEL];
            }
            set
            {
                if ( _colorScheme[BACK_PANEL] != value )
                {
                    _colorScheme[BACK_PANEL] = value; 
                    Color_Changed(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Pobiera lub ustawia Kolor tekstu panelu głównego np. listwievmenu
        /// </summary>
        public Color ColorBackText
        {
            get
            {
                return _colorScheme[BACK_TEXT];
            }
            set
            {
                if ( _colorScheme[BACK_TEXT] != value )
                {
                    _colorScheme[BACK_TEXT] = value; 
                    Color_Changed(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Pobiera lub ustawia Kolor zaznaczenia 
        /// </summary>
        public Color ColorSelectPanel
        {
            get
            {
                return _colorScheme[SELECT_PANEL];
            }
            set
            {
                if ( _colorScheme[SELECT_PANEL] != value )
                {
                    _colorScheme[SELECT_PANEL] = value; 
                    Color_Changed(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Pobiera lub ustawia Kolor tekstu zaznaczenia
        /// </summary>
        public Color ColorSelectText
        {
            get
            {
                return _colorScheme[SELECT_TEXT];
            }
            set
            {
                if ( _colorScheme[SELECT_TEXT] != value )
                {
                    _colorScheme[SELECT_TEXT] = value; 
                    Color_Changed(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Pobiera lub ustawia Kolor domyślny panelu
        /// </summary>
        public Color ColorNormalPanel
        {
            get
            {
                return _colorScheme[NORMAL_PANEL];
            }
            set
            {
                if ( _colorScheme[NORMAL_PANEL] != value )
                {
                    _colorScheme[NORMAL_PANEL] = value; 
                    Color_Changed(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Pobiera lub ustawia Kolor domyślny tekstu panelu
        /// </summary>
        public Color ColorNormalText
        {
            get
            {
                return _colorScheme[NORMAL_TEXT];
            }
            set
            {
                if ( _colorScheme[NORMAL_TEXT] != value )
                {
                    _colorScheme[NORMAL_TEXT] = value; 
                    Color_Changed(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Pobiera lub ustawia Kolor paska ostrzeżenia
        /// </summary>
        public Color ColorWarningPanel
        {
            get
            {
                return _colorScheme[WARNING_PANEL];
            }
            set
            {
                if ( _colorScheme[WARNING_PANEL] != value )
                {
                    _colorScheme[WARNING_PANEL] = value; 
                    Color_Changed(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Pobiera lub ustawia Kolor tekstu paska ostrzeżenia
        /// </summary>
        public Color ColorWarningText
        {
            get
            {
                return _colorScheme[WARNING_TEXT];
            }
            set
            {
                if ( _colorScheme[WARNING_TEXT] != value )
                {
                    _colorScheme[WARNING_TEXT] = value;
                    Color_Changed(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Pobiera lub ustawia Kolor paska błędu
        /// </summary>
        public Color ColorErrorPanel
        {
            get
            {
                return _colorScheme[ERROR_PANEL];
            }
            set
            {
                if ( _colorScheme[ERROR_PANEL] != value )
                {
                    _colorScheme[ERROR_PANEL] = value; 
                    Color_Changed(this, EventArgs.Empty);
                }
            }
        }

        public Color ColorErrorText
        {
            get
            {
                return _colorScheme[ERROR_TEXT];
            }
            set
            {
                if ( _colorScheme[ERROR_TEXT] != value )
                {
                    _colorScheme[ERROR_TEXT] = value; 
                    Color_Changed(this, EventArgs.Empty);
                }
            }
        }




        /// <summary>
        /// Zmienia jasnosć kolorów
        /// </summary>
        public static Color ChangeColorBrightness(Color color, float correctionFactor)
      {
            // correctionFactor is expected in -1..1: negative values scale each channel toward 0,
            // positive values move it toward 255, and alpha is kept. Outside that range a channel
            // leaves 0..255 and Color.FromArgb throws ArgumentException.
            float red = (float)color.R;
            float green = (float)color.G;
            float blue = (float)color.B;

            if (correctionFactor < 0)
            {
                // For a factor of -0.25 the multiplier becomes 0.75, so a channel of 100 becomes
                // 75; -1 gives black.
                correctionFactor = 1 + correctionFactor;
                red *= correctionFactor;
                green *= correctionFactor;
                blue *= correctionFactor;
            }
            else
            {
                // Moves each channel that fraction of the way to 255: 100 with factor 0.5 becomes
                // (255-100)*0.5+100 = 177.5; factor 1 gives white.
                red = (255 - red) * correctionFactor + red;
                green = (255 - green) * correctionFactor + green;
                blue = (255 - blue) * correctionFactor + blue;
            }

            // The int casts truncate, so 177.5 is stored as 177.
            return Color.FromArgb(color.A, (int)red, (int)green, (int)blue);
      }



    }
}
