/*
 * Keeps colour-editable map styles and lets a caller either paint one element with a user-chosen
 * colour or put back its default colour. StyleBase reads and writes public fields by name through
 * reflection. It also offers two helpers that copy colours into a SharpMap VectorStyle or
 * LabelStyle, taking the user colour when one is given and otherwise a template's colour.
 * DefaultStyle builds grey vector and label styles in its constructor. Its ApplyColor first
 * creates a fresh DefaultStyle as that template, then picks the vector or label helper by
 * comparing the element name with strings from StringTable.
 */
using System.Drawing;
using SharpMap.Styles;
using App.DataBrowser;
using App.Resources;
using NetTopologySuite.Geometries;
using System.Drawing.Drawing2D;
using DefaultStyles;

namespace App.DataBrowser
{
	public abstract class StyleBase
	{
		public abstract void ApplyColor(string element, Color? kolor);



		/// <summary>
		/// Type.GetField finds only a public field with exactly this name; with no such field it
		/// returns null and the GetValue call throws, and a field of another type makes the cast
		/// throw.
		/// </summary>
		public VectorStyle2 GetStyle(string nazwa)
		{
			return (VectorStyle2)GetType().GetField(nazwa).GetValue(this);
		}

		/// <summary>
		/// The style's Name is the lookup key here, so it must equal the name of a public field.
		/// </summary>
		public void SetStyle(VectorStyle2 x)
		{
			GetType().GetField(x.Name).SetValue(this, x);
		}



		public void ApplyVectorColor(VectorStyle Style, VectorStyle wzorzec, Color? kolorUzytkownika)
		{
			// A user colour replaces the alpha as well, so the default fill with alpha 20 becomes
			// opaque when given a colour with alpha 255; PointColor and Fill must be SolidBrush or
			// the casts throw.
			if (kolorUzytkownika.HasValue)
			{
				((SolidBrush)Style.PointColor).Color = kolorUzytkownika.Value;
				Style.Line.Color = kolorUzytkownika.Value;
				Style.Outline.Color = kolorUzytkownika.Value;
				((SolidBrush)Style.Fill).Color = kolorUzytkownika.Value;
			}
			else
			{
				((SolidBrush)Style.PointColor).Color = ((SolidBrush)wzorzec.PointColor).Color;
				Style.Line.Color = wzorzec.Line.Color;
				Style.Outline.Color = wzorzec.Outline.Color;
				((SolidBrush)Style.Fill).Color = ((SolidBrush)wzorzec.Fill).Color;
			}

		}

		public void ApplyLabelColor(LabelStyle Style, LabelStyle wzorzec, Color? kolorUzytkownika)
		{
			if (kolorUzytkownika.HasValue)
			{
				Style.ForeColor = kolorUzytkownika.Value;
			}
			else
			{
				Style.ForeColor = wzorzec.ForeColor;
			}
		}
	}
}

namespace DefaultStyles
{
    #region Warstwy zinwentaryzowane wektorowo - styleBazowe

    public class DefaultStyle : StyleBase
    {
        #region Zmienne

        /// <summary>
        /// Template holding untouched defaults, built lazily in ApplyColor because creating it in
        /// the constructor would construct another DefaultStyle without end.
        /// </summary>
        DefaultStyle wzorzec = null;

        public VectorStyle Vector;         // styl warstwy zinwenaryzowanej wektorowo

        public LabelStyle Label;          // styl etykiet
        #endregion Zmienne

        #region Metoda

        // ustawia kolory warstwy
        public override void ApplyColor(string f, Color? g)
        {
            if (wzorzec == null)
                wzorzec = new DefaultStyle();

			// An element name that matches neither string leaves both styles unchanged.
			if (f == StringTable.VectorElementName())
			{
				this.ApplyVectorColor(Vector, wzorzec.Vector, g);
			}
			else if (f == StringTable.LabelElementName())
			{
				this.ApplyLabelColor(Label, wzorzec.Label, g);
			}
        }
        #endregion Metoda
        #region Konteks
        public DefaultStyle()
        {
            wzorzec = null;
            // Inwentaryzowana wektorowo
            Vector = new VectorStyle
                {
                    PointSize = 0f,                                                     // promień dla punktów
                    PointColor = new SolidBrush(Color.FromArgb(255, 128, 128, 128)),    // brush dla puntków
                    Line = new Pen(Color.FromArgb(255, 128, 128, 128), 0.25f),          // pen dla linii
                    Fill = new SolidBrush(Color.FromArgb(20, 128, 128, 128)),           // brush dla powierzchni
                    Outline = new Pen(Color.FromArgb(255, 128, 128, 128), 0.25f),       // outline dla powierzchni
                    EnableOutline = true                                                // czy obrys kreślony
                };


            LabelStyle LabelStyle = new LabelStyle();
            LabelStyle.BackColor = new SolidBrush(Color.FromArgb(0, 255, 255, 255));
            LabelStyle.ForeColor = Color.FromArgb(255, 128, 128, 128);
            LabelStyle.CollisionDetection = false;
            // GraphicsUnit.World sizes the text in map units, so labels grow and shrink with the
            // zoom.
            LabelStyle.Font = new Font(StringTable.LabelFontName(), 2.0f, GraphicsUnit.World);
            LabelStyle.VerticalAlignment = SharpMap.Styles.LabelStyle.VerticalAlignmentEnum.Bottom;
            LabelStyle.HorizontalAlignment = SharpMap.Styles.LabelStyle.HorizontalAlignmentEnum.Left;
            LabelStyle.MaxVisible = 5000;

            Label = LabelStyle;
        }
        #endregion Konteks

    }
    #endregion Warstwy zinwentaryzowane wektorowo - wzorzec
}
