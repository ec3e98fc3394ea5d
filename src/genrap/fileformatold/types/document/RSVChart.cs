#pragma warning disable 109
namespace genrap.fileformatold.types.document {
	using schema.runtime.accessors.constructors;
	using schema.runtime.accessors.traversers;
	using schema.runtime.accessors.types;
	using schema.runtime.err;
	using schema.runtime.types;
	using schema.runtime.datatypes;

    /// <summary>
	/// "Ogolna" czesc wykresu, niezaleznie od jego typu.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSVChart : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Schemat obiektu.
		/// </summary>
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(RSVChart));
		/// <summary>
		/// Nazwa typu.
		/// </summary>
		public const string TYPE_NAME = "RSVChart";
		private const int TYPE_HASH = 57098921;
		private int hash;
		/// <summary>
		/// Tytul wykresu. 
		/// </summary>
		private readonly RSVChartTitle title;
		/// <summary>
		/// Szerokosc wykresu. 
		/// </summary>
		private readonly genrap.fileformatold.types.@base.Length width;
		/// <summary>
		/// Wysokosc wykresu. 
		/// </summary>
		private readonly genrap.fileformatold.types.@base.Length height;
		/// <summary>
		/// Typ wykresu (np. slupkowy/kolowy). 
		/// </summary>
		private readonly RSChartType type;
		/// <summary>
		/// Referencja do ramienia iteratora-kontekstu, na ktorym wykres bedzie bazowal i ktory wyznacza dane wejsciowe dla wykresu. 
		/// </summary>
		private readonly IterRef baseRef;
		/// <summary>
		/// Wykreslane serie. 
		/// </summary>
		private readonly RSVChartSerieArray series;
		/// <summary>
		/// Etykiety osi x. 
		/// </summary>
		private readonly RSVChartLabels xLabels;
		/// <summary>
		/// Tlo wykresu. 
		/// </summary>
		private readonly RSAreaFill background;
		/// <summary>
		/// Obszar rysowania wykresu. 
		/// </summary>
		private readonly RSVChartDataArea dataArea;
		/// <summary>
		/// Legenda. 
		/// </summary>
		private readonly RSVChartLegend legend;
		/// <summary>
		/// Opisy i podzialania osi. 
		/// </summary>
		private readonly RSVChartAxes axes;
		/// <summary>
		/// Zakres wartosci. 
		/// </summary>
		private readonly RSVRange valueRange;
		/// <summary>
		/// Okresla, czy zakres wartosci, ktory bedzie widoczny na osi wartosci powinien zostac automatycznie dopasowany do wstawianej do niego serii danych. Jesli ten parametr jest ustawiony na false i seria danych nie zmiesci sie w swojej calosci na wykresie, to czesc danych moze zostac pominieta, a dla innych wersji wyswietlania te dane beda "ucinane". 
		/// </summary>
		private readonly bool autoscale;
		/// <summary>
		/// Okresla, czy wykres jest rysowany w 2D czy w 3D. Wykresy 3D zawsze rysowane są na bryle trójwymiarowej, a w przypadku wykresów 2D, mozliwe jest dodatkowe narysowanie trojwymiarowej bryly bedacej jedynie ozdobnym dodatkiem do wykresu. 
		/// </summary>
		private readonly bool is3D;
		/// <summary>
		/// Okresla, czy dane maja byc wybierane z poczatku wykreslanego obszaru, czy z jego konca. Dotyczy tylko serii zrodlowych. 
		/// </summary>
		private readonly ChartDataSizeLimit limit;
		/// <summary>
		/// Okresla, czy wykres (a w szczegolnosci etykiety osi) moze zostac obrocony w celu lepszego dopasowania sie do dostepnego miejsca. 
		/// </summary>
		private readonly bool rotation;
		/// <summary>
		/// Opisuje, czy i jak narysowany ma byc siatka pionowa. 
		/// </summary>
		private readonly RSVGridWall vGridWall;
		/// <summary>
		/// Opisuje, czy i jak narysowany ma byc siatka pozioma. 
		/// </summary>
		private readonly RSVGridWall hGridWall;
		/// <summary>
		/// Okresla pozioma pozycje wykresu (do lewej/do prawej) na rysowanym obszarze. 
		/// </summary>
		private readonly RSHAlign hAlign;
		/// <summary>
		/// Okresla wciecie wykresu (lewej/prawej) wzgledem miejsca, ktorie zajmowaloby, gdyby zostalo wpisane równomiernie. 
		/// </summary>
		private readonly genrap.fileformatold.types.@base.Length indent;
		/// <summary>
		/// Domyslna wartosc opcjonalnego atrybutu autoscale.
		/// </summary>
		private const bool DEFAULT_AUTOSCALE_VALUE = true;
		/// <summary>
		/// Domyslna wartosc opcjonalnego atrybutu is3D.
		/// </summary>
		private const bool DEFAULT_IS3D_VALUE = false;
		/// <summary>
		/// Domyslna wartosc opcjonalnego atrybutu limit.
		/// </summary>
		private static readonly ChartDataSizeLimit DEFAULT_LIMIT_VALUE = ChartDataSizeLimit.createNolimit();
		/// <summary>
		/// Domyslna wartosc opcjonalnego atrybutu rotation.
		/// </summary>
		private const bool DEFAULT_ROTATION_VALUE = true;
		/// <summary>
		/// Domyslna wartosc opcjonalnego atrybutu vGridWall.
		/// </summary>
		private static readonly RSVGridWall DEFAULT_VGRIDWALL_VALUE = RSVGridWall.create(genrap.fileformatold.types.document.RSVChartSerieColor.create(genrap.fileformatold.types.document.RSChartSerieColor.createCustom("#DCDCDC"), true), genrap.fileformatold.types.@base.RSBorderLine.create(genrap.fileformatold.types.@base.LineStyle.createSolid(), genrap.fileformatold.types.@base.Length.create(0.5, "pt"), genrap.fileformatold.types.@base.Color.createColor("#000000")), false);
		/// <summary>
		/// Domyslna wartosc opcjonalnego atrybutu hGridWall.
		/// </summary>
		private static readonly RSVGridWall DEFAULT_HGRIDWALL_VALUE = RSVGridWall.create(genrap.fileformatold.types.document.RSVChartSerieColor.create(genrap.fileformatold.types.document.RSChartSerieColor.createCustom("#DCDCDC"), true), genrap.fileformatold.types.@base.RSBorderLine.create(genrap.fileformatold.types.@base.LineStyle.createSolid(), genrap.fileformatold.types.@base.Length.create(0.5, "pt"), genrap.fileformatold.types.@base.Color.createColor("#000000")), false);
		/// <summary>
		/// Domyslna wartosc opcjonalnego atrybutu hAlign.
		/// </summary>
		private static readonly RSHAlign DEFAULT_HALIGN_VALUE = RSHAlign.createLeft();
		/// <summary>
		/// Domyslna wartosc opcjonalnego atrybutu indent.
		/// </summary>
		private static readonly genrap.fileformatold.types.@base.Length DEFAULT_INDENT_VALUE = genrap.fileformatold.types.@base.Length.create(0, "pt");
		/// <summary>
		/// The only real constructor. It performs no validation itself; callers are create and the
		/// setters, which run the non-null checks first. hash starts at 0 so GetHashCode computes
		/// it lazily.
		/// </summary>
		private RSVChart(RSVChartTitle title, genrap.fileformatold.types.@base.Length width, genrap.fileformatold.types.@base.Length height, RSChartType type, IterRef baseRef, RSVChartSerieArray series, RSVChartLabels xLabels, RSAreaFill background, RSVChartDataArea dataArea, RSVChartLegend legend, RSVChartAxes axes, RSVRange valueRange, bool autoscale, bool is3D, ChartDataSizeLimit limit, bool rotation, RSVGridWall vGridWall, RSVGridWall hGridWall, RSHAlign hAlign, genrap.fileformatold.types.@base.Length indent)
            : base()
		{
            hash = 0;
            this.title = title;
            this.width = width;
            this.height = height;
            this.type = type;
            this.baseRef = baseRef;
            this.series = series;
            this.xLabels = xLabels;
            this.background = background;
            this.dataArea = dataArea;
            this.legend = legend;
            this.axes = axes;
            this.valueRange = valueRange;
            this.autoscale = autoscale;
            this.is3D = is3D;
            this.limit = limit;
            this.rotation = rotation;
            this.vGridWall = vGridWall;
            this.hGridWall = hGridWall;
            this.hAlign = hAlign;
            this.indent = indent;
		}

		/// <summary>
		/// Tworzy wyznaczona instancje typu RSVChart.
		/// </summary>
		/// <param name="title">Tytul wykresu.</param>
		/// <param name="width">Szerokosc wykresu.</param>
		/// <param name="height">Wysokosc wykresu.</param>
		/// <param name="type">Typ wykresu (np. slupkowy/kolowy).</param>
		/// <param name="baseRef">Referencja do ramienia iteratora-kontekstu, na ktorym wykres bedzie bazowal i ktory wyznacza dane wejsciowe dla wykresu. </param>
		/// <param name="series">Wykreslane serie.</param>
		/// <param name="xLabels">Etykiety osi x.</param>
		/// <param name="background">Tlo wykresu.</param>
		/// <param name="dataArea">Obszar rysowania wykresu.</param>
		/// <param name="legend">Legenda.</param>
		/// <param name="axes">Opisy i podzialania osi.</param>
		/// <param name="valueRange">Zakres wartosci.</param>
		/// <param name="autoscale">Okresla, czy zakres wartosci, ktory bedzie widoczny na osi wartosci powinien zostac automatycznie dopasowany do wstawianej do niego serii danych. Jesli ten parametr jest ustawiony na false i seria danych nie zmiesci sie w swojej calosci na wykresie, to czesc danych moze zostac pominieta, a dla innych wersji wyswietlania te dane beda "ucinane".</param>
		/// <param name="is3D">Okresla, czy wykres jest rysowany w 2D czy w 3D. Wykresy 3D zawsze rysowane są na bryle trójwymiarowej, a w przypadku wykresów 2D, mozliwe jest dodatkowe narysowanie trojwymiarowej bryly bedacej jedynie ozdobnym dodatkiem do wykresu.</param>
		/// <param name="limit">Okresla, czy dane maja byc wybierane z poczatku wykreslanego obszaru, czy z jego konca. Dotyczy tylko serii zrodlowych.</param>
		/// <param name="rotation">Okresla, czy wykres (a w szczegolnosci etykiety osi) moze zostac obrocony w celu lepszego dopasowania sie do dostepnego miejsca.</param>
		/// <param name="vGridWall">Opisuje, czy i jak narysowany ma byc siatka pionowa.</param>
		/// <param name="hGridWall">Opisuje, czy i jak narysowany ma byc siatka pozioma.</param>
		/// <param name="hAlign">Okresla pozioma pozycje wykresu (do lewej/do prawej) na rysowanym obszarze.</param>
		/// <param name="indent">Okresla wciecie wykresu (lewej/prawej) wzgledem miejsca, ktorie zajmowaloby, gdyby zostalo wpisane równomiernie.</param>
        /// <returns>Utworzona instancja typu RSVChart.</returns>
		public static RSVChart create(RSVChartTitle title, genrap.fileformatold.types.@base.Length width, genrap.fileformatold.types.@base.Length height, RSChartType type, IterRef baseRef, RSVChartSerieArray series, RSVChartLabels xLabels, RSAreaFill background, RSVChartDataArea dataArea, RSVChartLegend legend, RSVChartAxes axes, RSVRange valueRange, bool autoscale, bool is3D, ChartDataSizeLimit limit, bool rotation, RSVGridWall vGridWall, RSVGridWall hGridWall, RSHAlign hAlign, genrap.fileformatold.types.@base.Length indent)
		{
			SchemaException.ensure(title != null);
			SchemaException.ensure(width != null);
			SchemaException.ensure(height != null);
			SchemaException.ensure(type != null);
			SchemaException.ensure(baseRef != null);
			SchemaException.ensure(series != null);
			SchemaException.ensure(xLabels != null);
			SchemaException.ensure(background != null);
			SchemaException.ensure(dataArea != null);
			SchemaException.ensure(legend != null);
			SchemaException.ensure(axes != null);
			SchemaException.ensure(valueRange != null);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
			SchemaException.ensure(limit != null);
            SchemaException.ensure(true);
			SchemaException.ensure(vGridWall != null);
			SchemaException.ensure(hGridWall != null);
			SchemaException.ensure(hAlign != null);
			SchemaException.ensure(indent != null);
			// The instance is built only after every check has passed, so a partly valid chart is
			// never created.
			return new RSVChart(title, width, height, type, baseRef, series, xLabels, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent);
		}

		/// <summary>
		/// Zwraca tytul wykresu.
		/// </summary>
		/// <returns>Tytul wykresu.</returns>
		public virtual RSVChartTitle getTitle()
		{
			return title;
		}

		/// <summary>
		/// Zwraca szerokosc wykresu.
		/// </summary>
		/// <returns>Szerokosc wykresu.</returns>
		public virtual genrap.fileformatold.types.@base.Length getWidth()
		{
			return width;
		}

		/// <summary>
		/// Zwraca wysokosc wykresu.
		/// </summary>
		/// <returns>Wysokosc wykresu.</returns>
		public virtual genrap.fileformatold.types.@base.Length getHeight()
		{
			return height;
		}

		/// <summary>
		/// Zwraca typ wykresu (np. slupkowy/kolowy).
		/// </summary>
		/// <returns>Typ wykresu (np. slupkowy/kolowy).</returns>
		public virtual RSChartType getType()
		{
			return type;
		}

		/// <summary>
		/// Zwraca referencję do ramienia iteratora-kontekstu, na ktorym wykres bedzie bazowal i ktory wyznacza dane wejsciowe dla wykresu. 
		/// </summary>
		/// <returns>Referencję do ramienia iteratora-kontekstu, na ktorym wykres bedzie bazowal i ktory wyznacza dane wejsciowe dla wykresu. </returns>
		public virtual IterRef getBaseRef()
		{
			return baseRef;
		}

		/// <summary>
		/// Zwraca wykreslane serie.
		/// </summary>
		/// <returns>Wykreslane serie.</returns>
		public virtual RSVChartSerieArray getSeries()
		{
			return series;
		}

		/// <summary>
		/// Zwraca etykiety osi x.
		/// </summary>
		/// <returns>Etykiety osi x.</returns>
		public virtual RSVChartLabels getXLabels()
		{
			return xLabels;
		}

		/// <summary>
		/// Zwraca tlo wykresu.
		/// </summary>
		/// <returns>Tlo wykresu.</returns>
		public virtual RSAreaFill getBackground()
		{
			return background;
		}

		/// <summary>
		/// Zwraca obszar rysowania wykresu.
		/// </summary>
		/// <returns>Obszar rysowania wykresu.</returns>
		public virtual RSVChartDataArea getDataArea()
		{
			return dataArea;
		}

		/// <summary>
		/// Zwraca legendę.
		/// </summary>
		/// <returns>Legenda.</returns>
		public virtual RSVChartLegend getLegend()
		{
			return legend;
		}

		/// <summary>
		/// Zwraca opisy i podzialania osi.
		/// </summary>
		/// <returns>Opisy i podzialania osi.</returns>
		public virtual RSVChartAxes getAxes()
		{
			return axes;
		}

		/// <summary>
		/// Zwraca zakres wartosci.
		/// </summary>
		/// <returns>Zakres wartosci.</returns>
		public virtual RSVRange getValueRange()
		{
			return valueRange;
		}

		/// <summary>
		/// Zwraca okresla, czy zakres wartosci, ktory bedzie widoczny na osi wartosci powinien zostac automatycznie dopasowany do wstawianej do niego serii danych. Jesli ten parametr jest ustawiony na false i seria danych nie zmiesci sie w swojej calosci na wykresie, to czesc danych moze zostac pominieta, a dla innych wersji wyswietlania te dane beda "ucinane".
		/// </summary>
		/// <returns>Okresla, czy zakres wartosci, ktory bedzie widoczny na osi wartosci powinien zostac automatycznie dopasowany do wstawianej do niego serii danych. Jesli ten parametr jest ustawiony na false i seria danych nie zmiesci sie w swojej calosci na wykresie, to czesc danych moze zostac pominieta, a dla innych wersji wyswietlania te dane beda "ucinane".</returns>
		public virtual bool getAutoscale()
		{
			return autoscale;
		}

		/// <summary>
		/// Zwraca okresla, czy wykres jest rysowany w 2D czy w 3D. Wykresy 3D zawsze rysowane są na bryle trójwymiarowej, a w przypadku wykresów 2D, mozliwe jest dodatkowe narysowanie trojwymiarowej bryly bedacej jedynie ozdobnym dodatkiem do wykresu.
		/// </summary>
		/// <returns>Okresla, czy wykres jest rysowany w 2D czy w 3D. Wykresy 3D zawsze rysowane są na bryle trójwymiarowej, a w przypadku wykresów 2D, mozliwe jest dodatkowe narysowanie trojwymiarowej bryly bedacej jedynie ozdobnym dodatkiem do wykresu.</returns>
		public virtual bool getIs3D()
		{
			return is3D;
		}

		/// <summary>
		/// Zwraca okresla, czy dane maja byc wybierane z poczatku wykreslanego obszaru, czy z jego konca. Dotyczy tylko serii zrodlowych.
		/// </summary>
		/// <returns>Okresla, czy dane maja byc wybierane z poczatku wykreslanego obszaru, czy z jego konca. Dotyczy tylko serii zrodlowych.</returns>
		public virtual ChartDataSizeLimit getLimit()
		{
			return limit;
		}

		/// <summary>
		/// Zwraca okresla, czy wykres (a w szczegolnosci etykiety osi) moze zostac obrocony w celu lepszego dopasowania sie do dostepnego miejsca.
		/// </summary>
		/// <returns>Okresla, czy wykres (a w szczegolnosci etykiety osi) moze zostac obrocony w celu lepszego dopasowania sie do dostepnego miejsca.</returns>
		public virtual bool getRotation()
		{
			return rotation;
		}

		/// <summary>
		/// Zwraca opisuje, czy i jak narysowany ma byc siatka pionowa.
		/// </summary>
		/// <returns>Opisuje, czy i jak narysowany ma byc siatka pionowa.</returns>
		public virtual RSVGridWall getVGridWall()
		{
			return vGridWall;
		}

		/// <summary>
		/// Zwraca opisuje, czy i jak narysowany ma byc siatka pozioma.
		/// </summary>
		/// <returns>Opisuje, czy i jak narysowany ma byc siatka pozioma.</returns>
		public virtual RSVGridWall getHGridWall()
		{
			return hGridWall;
		}

		/// <summary>
		/// Zwraca okresla pozioma pozycje wykresu (do lewej/do prawej) na rysowanym obszarze.
		/// </summary>
		/// <returns>Okresla pozioma pozycje wykresu (do lewej/do prawej) na rysowanym obszarze.</returns>
		public virtual RSHAlign getHAlign()
		{
			return hAlign;
		}

		/// <summary>
		/// Zwraca okresla wciecie wykresu (lewej/prawej) wzgledem miejsca, ktorie zajmowaloby, gdyby zostalo wpisane równomiernie.
		/// </summary>
		/// <returns>Okresla wciecie wykresu (lewej/prawej) wzgledem miejsca, ktorie zajmowaloby, gdyby zostalo wpisane równomiernie.</returns>
		public virtual genrap.fileformatold.types.@base.Length getIndent()
		{
			return indent;
		}

		/// <summary>
		/// Ustawia nowa wartosc pola title i zwraca ujemowany obiekt. Nie wplywa na stan wywolanego obiektu. Wartosc pola title jest okreslona przez parametr metody.
		/// </summary>
		/// <param name="title">Tytul wykresu.</param>
		/// <returns>Efekt wykonania metody.</returns>
		public virtual RSVChart setTitle(RSVChartTitle title)
		{
			// The same non-null rule as in create applies to the replaced field.
			SchemaException.ensure(title != null);
			return new RSVChart(title, width, height, type, baseRef, series, xLabels, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent);
		}

		/// <summary>
		/// Ustawia nowa wartosc pola width i zwraca ujemowany obiekt. Nie wplywa na stan wywolanego obiektu. Wartosc pola width jest okreslona przez parametr metody.
		/// </summary>
		/// <param name="width">Szerokosc wykresu.</param>
		/// <returns>Efekt wykonania metody.</returns>
		public virtual RSVChart setWidth(genrap.fileformatold.types.@base.Length width)
		{
			SchemaException.ensure(width != null);
			return new RSVChart(title, width, height, type, baseRef, series, xLabels, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent);
		}

		/// <summary>
		/// Ustawia nowa wartosc pola height i zwraca ujemowany obiekt. Nie wplywa na stan wywolanego obiektu. Wartosc pola height jest okreslona przez parametr metody.
		/// </summary>
		/// <param name="height">Wysokosc wykresu.</param>
		/// <returns>Efekt wykonania metody.</returns>
		public virtual RSVChart setHeight(genrap.fileformatold.types.@base.Length height)
		{
			SchemaException.ensure(height != null);
			return new RSVChart(title, width, height, type, baseRef, series, xLabels, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent);
		}

		/// <summary>
		/// Ustawia nowa wartosc pola type i zwraca ujemowany obiekt. Nie wplywa na stan wywolanego obiektu. Wartosc pola type jest okreslona przez parametr metody.
		/// </summary>
		/// <param name="type">Typ wykresu (np. slupkowy/kolowy).</param>
		/// <returns>Efekt wykonania metody.</returns>
		public virtual RSVChart setType(RSChartType type)
		{
			SchemaException.ensure(type != null);
			return new RSVChart(title, width, height, type, baseRef, series, xLabels, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent);
		}

		/// <summary>
		/// Ustawia nowa wartosc pola baseRef i zwraca ujemowany obiekt. Nie wplywa na stan wywolanego obiektu. Wartosc pola baseRef jest okreslona przez parametr metody.
		/// </summary>
		/// <param name="baseRef">Referencja do ramienia iteratora-kontekstu, na ktorym wykres bedzie bazowal i ktory wyznacza dane wejsciowe dla wykresu. </param>
		/// <returns>Efekt wykonania metody.</returns>
		public virtual RSVChart setBaseRef(IterRef baseRef)
		{
			SchemaException.ensure(baseRef != null);
			return new RSVChart(title, width, height, type, baseRef, series, xLabels, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent);
		}

		/// <summary>
		/// Ustawia nowa wartosc pola series i zwraca ujemowany obiekt. Nie wplywa na stan wywolanego obiektu. Wartosc pola series jest okreslona przez parametr metody.
		/// </summary>
		/// <param name="series">Wykreslane serie.</param>
		/// <returns>Efekt wykonania metody.</returns>
		public virtual RSVChart setSeries(RSVChartSerieArray series)
		{
			SchemaException.ensure(series != null);
			return new RSVChart(title, width, height, type, baseRef, series, xLabels, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent);
		}

		/// <summary>
		/// Ustawia nowa wartosc pola xLabels i zwraca ujemowany obiekt. Nie wplywa na stan wywolanego obiektu. Wartosc pola xLabels jest okreslona przez parametr metody.
		/// </summary>
		/// <param name="xLabels">Etykiety osi x.</param>
		/// <returns>Efekt wykonania metody.</returns>
		public virtual RSVChart setXLabels(RSVChartLabels xLabels)
		{
			SchemaException.ensure(xLabels != null);
			return new RSVChart(title, width, height, type, baseRef, series, xLabels, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent);
		}

		/// <summary>
		/// Ustawia nowa wartosc pola background i zwraca ujemowany obiekt. Nie wplywa na stan wywolanego obiektu. Wartosc pola background jest okreslona przez parametr metody.
		/// </summary>
		/// <param name="background">Tlo wykresu.</param>
		/// <returns>Efekt wykonania metody.</returns>
		public virtual RSVChart setBackground(RSAreaFill background)
		{
			SchemaException.ensure(background != null);
			return new RSVChart(title, width, height, type, baseRef, series, xLabels, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent);
		}

		/// <summary>
		/// Ustawia nowa wartosc pola dataArea i zwraca ujemowany obiekt. Nie wplywa na stan wywolanego obiektu. Wartosc pola dataArea jest okreslona przez parametr metody.
		/// </summary>
		/// <param name="dataArea">Obszar rysowania wykresu.</param>
		/// <returns>Efekt wykonania metody.</returns>
		public virtual RSVChart setDataArea(RSVChartDataArea dataArea)
		{
			SchemaException.ensure(dataArea != null);
			return new RSVChart(title, width, height, type, baseRef, series, xLabels, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent);
		}

		/// <summary>
		/// Ustawia nowa wartosc pola legend i zwraca ujemowany obiekt. Nie wplywa na stan wywolanego obiektu. Wartosc pola legend jest okreslona przez parametr metody.
		/// </summary>
		/// <param name="legend">Legenda.</param>
		/// <returns>Efekt wykonania metody.</returns>
		public virtual RSVChart setLegend(RSVChartLegend legend)
		{
			SchemaException.ensure(legend != null);
			return new RSVChart(title, width, height, type, baseRef, series, xLabels, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent);
		}

		/// <summary>
		/// Ustawia nowa wartosc pola axes i zwraca ujemowany obiekt. Nie wplywa na stan wywolanego obiektu. Wartosc pola axes jest okreslona przez parametr metody.
		/// </summary>
		/// <param name="axes">Opisy i podzialania osi.</param>
		/// <returns>Efekt wykonania metody.</returns>
		public virtual RSVChart setAxes(RSVChartAxes axes)
		{
			SchemaException.ensure(axes != null);
			return new RSVChart(title, width, height, type, baseRef, series, xLabels, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent);
		}

		/// <summary>
		/// Ustawia nowa wartosc pola valueRange i zwraca ujemowany obiekt. Nie wplywa na stan wywolanego obiektu. Wartosc pola valueRange jest okreslona przez parametr metody.
		/// </summary>
		/// <param name="valueRange">Zakres wartosci.</param>
		/// <returns>Efekt wykonania metody.</returns>
		public virtual RSVChart setValueRange(RSVRange valueRange)
		{
			SchemaException.ensure(valueRange != null);
			return new RSVChart(title, width, height, type, baseRef, series, xLabels, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent);
		}

		/// <summary>
		/// Ustawia nowa wartosc pola autoscale i zwraca ujemowany obiekt. Nie wplywa na stan wywolanego obiektu. Wartosc pola autoscale jest okreslona przez parametr metody.
		/// </summary>
		/// <param name="autoscale">Okresla, czy zakres wartosci, ktory bedzie widoczny na osi wartosci powinien zostac automatycznie dopasowany do wstawianej do niego serii danych. Jesli ten parametr jest ustawiony na false i seria danych nie zmiesci sie w swojej calosci na wykresie, to czesc danych moze zostac pominieta, a dla innych wersji wyswietlania te dane beda "ucinane".</param>
		/// <returns>Efekt wykonania metody.</returns>
		public virtual RSVChart setAutoscale(bool autoscale)
		{
            SchemaException.ensure(true);
			return new RSVChart(title, width, height, type, baseRef, series, xLabels, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent);
		}

		/// <summary>
		/// Ustawia nowa wartosc pola is3D i zwraca ujemowany obiekt. Nie wplywa na stan wywolanego obiektu. Wartosc pola is3D jest okreslona przez parametr metody.
		/// </summary>
		/// <param name="is3D">Okresla, czy wykres jest rysowany w 2D czy w 3D. Wykresy 3D zawsze rysowane są na bryle trójwymiarowej, a w przypadku wykresów 2D, mozliwe jest dodatkowe narysowanie trojwymiarowej bryly bedacej jedynie ozdobnym dodatkiem do wykresu.</param>
		/// <returns>Efekt wykonania metody.</returns>
		public virtual RSVChart setIs3D(bool is3D)
		{
            SchemaException.ensure(true);
			return new RSVChart(title, width, height, type, baseRef, series, xLabels, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent);
		}

		/// <summary>
		/// Ustawia nowa wartosc pola limit i zwraca ujemowany obiekt. Nie wplywa na stan wywolanego obiektu. Wartosc pola limit jest okreslona przez parametr metody.
		/// </summary>
		/// <param name="limit">Okresla, czy dane maja byc wybierane z poczatku wykreslanego obszaru, czy z jego konca. Dotyczy tylko serii zrodlowych.</param>
		/// <returns>Efekt wykonania metody.</returns>
		public virtual RSVChart setLimit(ChartDataSizeLimit limit)
		{
			SchemaException.ensure(limit != null);
			return new RSVChart(title, width, height, type, baseRef, series, xLabels, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent);
		}

		/// <summary>
		/// Ustawia nowa wartosc pola rotation i zwraca ujemowany obiekt. Nie wplywa na stan wywolanego obiektu. Wartosc pola rotation jest okreslona przez parametr metody.
		/// </summary>
		/// <param name="rotation">Okresla, czy wykres (a w szczegolnosci etykiety osi) moze zostac obrocony w celu lepszego dopasowania sie do dostepnego miejsca.</param>
		/// <returns>Efekt wykonania metody.</returns>
		public virtual RSVChart setRotation(bool rotation)
		{
            SchemaException.ensure(true);
			return new RSVChart(title, width, height, type, baseRef, series, xLabels, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent);
		}

		/// <summary>
		/// Ustawia nowa wartosc pola vGridWall i zwraca ujemowany obiekt. Nie wplywa na stan wywolanego obiektu. Wartosc pola vGridWall jest okreslona przez parametr metody.
		/// </summary>
		/// <param name="vGridWall">Opisuje, czy i jak narysowany ma byc siatka pionowa.</param>
		/// <returns>Efekt wykonania metody.</returns>
		public virtual RSVChart setVGridWall(RSVGridWall vGridWall)
		{
			SchemaException.ensure(vGridWall != null);
			return new RSVChart(title, width, height, type, baseRef, series, xLabels, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent);
		}

		/// <summary>
		/// Ustawia nowa wartosc pola hGridWall i zwraca ujemowany obiekt. Nie wplywa na stan wywolanego obiektu. Wartosc pola hGridWall jest okreslona przez parametr metody.
		/// </summary>
		/// <param name="hGridWall">Opisuje, czy i jak narysowany ma byc siatka pozioma.</param>
		/// <returns>Efekt wykonania metody.</returns>
		public virtual RSVChart setHGridWall(RSVGridWall hGridWall)
		{
			SchemaException.ensure(hGridWall != null);
			return new RSVChart(title, width, height, type, baseRef, series, xLabels, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent);
		}

		/// <summary>
		/// Ustawia nowa wartosc pola hAlign i zwraca ujemowany obiekt. Nie wplywa na stan wywolanego obiektu. Wartosc pola hAlign jest okreslona przez parametr metody.
		/// </summary>
		/// <param name="hAlign">Okresla pozioma pozycje wykresu (do lewej/do prawej) na rysowanym obszarze.</param>
		/// <returns>Efekt wykonania metody.</returns>
		public virtual RSVChart setHAlign(RSHAlign hAlign)
		{
			SchemaException.ensure(hAlign != null);
			return new RSVChart(title, width, height, type, baseRef, series, xLabels, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent);
		}

		/// <summary>
		/// Ustawia nowa wartosc pola indent i zwraca ujemowany obiekt. Nie wplywa na stan wywolanego obiektu. Wartosc pola indent jest okreslona przez parametr metody.
		/// </summary>
		/// <param name="indent">Okresla wciecie wykresu (lewej/prawej) wzgledem miejsca, ktorie zajmowaloby, gdyby zostalo wpisane równomiernie.</param>
		/// <returns>Efekt wykonania metody.</returns>
		public virtual RSVChart setIndent(genrap.fileformatold.types.@base.Length indent)
		{
			SchemaException.ensure(indent != null);
			return new RSVChart(title, width, height, type, baseRef, series, xLabels, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent);
		}

		/// <summary>
		/// Okresla, czy ten obiekt jest rowny podanemu.
		/// </summary>
		/// <param name="obj">Obiekt z ktorym porownany jest ten obiekt.</param>
		/// <returns>Wynik porownania.</returns>
		public override bool Equals(object obj)
		{
			// Delegates to the typed eq, which also handles null and same-reference arguments.
			return (obj is RSVChart) && eq((RSVChart)obj);
		}

		/// <summary>
		/// Okresla, czy ten obiekt jest rowny podanemu.
		/// </summary>
		/// <param name="obj">Obiekt z ktorym porownany jest ten obiekt.</param>
		/// <returns>Wynik porownania.</returns>
		public virtual bool eq(RSVChart obj)
		{
			// A null argument is never equal. Equals also gets false for any object that is not an
			// RSVChart, through the is test.
			if (obj == null)
			{
				return false;
			}
			// Identical references are equal without comparing the 20 fields.
			if (this == obj)
			{
				return true;
			}
			// The fields are compared in declaration order, and && stops at the first difference.
			// Any field added to the class must also be added here and to GetHashCode, or equality
			// and hashing will disagree.
			return eqTitle(this, obj) && eqWidth(this, obj) && eqHeight(this, obj) && eqType(this, obj) && eqBaseRef(this, obj) && eqSeries(this, obj) && eqXLabels(this, obj) && eqBackground(this, obj) && eqDataArea(this, obj) && eqLegend(this, obj) && eqAxes(this, obj) && eqValueRange(this, obj) && eqAutoscale(this, obj) && eqIs3D(this, obj) && eqLimit(this, obj) && eqRotation(this, obj) && eqVGridWall(this, obj) && eqHGridWall(this, obj) && eqHAlign(this, obj) && eqIndent(this, obj);
		}

		private static bool eqTitle(RSVChart o1, RSVChart o2)
		{
			RSVChartTitle v1 = o1.getTitle();
			RSVChartTitle v2 = o2.getTitle();
			// Null on both sides counts as equal, and null on one side counts as different. With
			// instances built through create both sides are non-null, so this reduces to
			// v1.eq(v2).
			return (v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2));
		}

		private static bool eqWidth(RSVChart o1, RSVChart o2)
		{
			genrap.fileformatold.types.@base.Length v1 = o1.getWidth();
			genrap.fileformatold.types.@base.Length v2 = o2.getWidth();
			return (v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2));
		}

		private static bool eqHeight(RSVChart o1, RSVChart o2)
		{
			genrap.fileformatold.types.@base.Length v1 = o1.getHeight();
			genrap.fileformatold.types.@base.Length v2 = o2.getHeight();
			return (v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2));
		}

		private static bool eqType(RSVChart o1, RSVChart o2)
		{
			RSChartType v1 = o1.getType();
			RSChartType v2 = o2.getType();
			return (v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2));
		}

		private static bool eqBaseRef(RSVChart o1, RSVChart o2)
		{
			IterRef v1 = o1.getBaseRef();
			IterRef v2 = o2.getBaseRef();
			return (v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2));
		}

		private static bool eqSeries(RSVChart o1, RSVChart o2)
		{
			RSVChartSerieArray v1 = o1.getSeries();
			RSVChartSerieArray v2 = o2.getSeries();
			return (v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2));
		}

		private static bool eqXLabels(RSVChart o1, RSVChart o2)
		{
			RSVChartLabels v1 = o1.getXLabels();
			RSVChartLabels v2 = o2.getXLabels();
			return (v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2));
		}

		private static bool eqBackground(RSVChart o1, RSVChart o2)
		{
			RSAreaFill v1 = o1.getBackground();
			RSAreaFill v2 = o2.getBackground();
			return (v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2));
		}

		private static bool eqDataArea(RSVChart o1, RSVChart o2)
		{
			RSVChartDataArea v1 = o1.getDataArea();
			RSVChartDataArea v2 = o2.getDataArea();
			return (v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2));
		}

		private static bool eqLegend(RSVChart o1, RSVChart o2)
		{
			RSVChartLegend v1 = o1.getLegend();
			RSVChartLegend v2 = o2.getLegend();
			return (v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2));
		}

		private static bool eqAxes(RSVChart o1, RSVChart o2)
		{
			RSVChartAxes v1 = o1.getAxes();
			RSVChartAxes v2 = o2.getAxes();
			return (v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2));
		}

		private static bool eqValueRange(RSVChart o1, RSVChart o2)
		{
			RSVRange v1 = o1.getValueRange();
			RSVRange v2 = o2.getValueRange();
			return (v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2));
		}

		private static bool eqAutoscale(RSVChart o1, RSVChart o2)
		{
			bool v1 = o1.getAutoscale();
			bool v2 = o2.getAutoscale();
			// Boolean fields are compared by value. They have no null case.
			return (v1 == v2);
		}

		private static bool eqIs3D(RSVChart o1, RSVChart o2)
		{
			bool v1 = o1.getIs3D();
			bool v2 = o2.getIs3D();
			return (v1 == v2);
		}

		private static bool eqLimit(RSVChart o1, RSVChart o2)
		{
			ChartDataSizeLimit v1 = o1.getLimit();
			ChartDataSizeLimit v2 = o2.getLimit();
			return (v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2));
		}

		private static bool eqRotation(RSVChart o1, RSVChart o2)
		{
			bool v1 = o1.getRotation();
			bool v2 = o2.getRotation();
			return (v1 == v2);
		}

		private static bool eqVGridWall(RSVChart o1, RSVChart o2)
		{
			RSVGridWall v1 = o1.getVGridWall();
			RSVGridWall v2 = o2.getVGridWall();
			return (v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2));
		}

		private static bool eqHGridWall(RSVChart o1, RSVChart o2)
		{
			RSVGridWall v1 = o1.getHGridWall();
			RSVGridWall v2 = o2.getHGridWall();
			return (v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2));
		}

		private static bool eqHAlign(RSVChart o1, RSVChart o2)
		{
			RSHAlign v1 = o1.getHAlign();
			RSHAlign v2 = o2.getHAlign();
			return (v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2));
		}

		private static bool eqIndent(RSVChart o1, RSVChart o2)
		{
			genrap.fileformatold.types.@base.Length v1 = o1.getIndent();
			genrap.fileformatold.types.@base.Length v2 = o2.getIndent();
			return (v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2));
		}

		/// <summary>
		/// Wyprowadza ta instancje w postaci napisu.
		/// </summary>
		/// <returns>Napis opisujacy ta instancje.</returns>
		public override string ToString()
		{
			// Reference fields are cast to object, so their own ToString text is used. Booleans
			// are appended directly and print as true or false. The field order matches the
			// declaration order.
			var sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("title=");
			sb.append((object)getTitle());
			sb.append(", ");
			sb.append("width=");
			sb.append((object)getWidth());
			sb.append(", ");
			sb.append("height=");
			sb.append((object)getHeight());
			sb.append(", ");
			sb.append("type=");
			sb.append((object)getType());
			sb.append(", ");
			sb.append("baseRef=");
			sb.append((object)getBaseRef());
			sb.append(", ");
			sb.append("series=");
			sb.append((object)getSeries());
			sb.append(", ");
			sb.append("xLabels=");
			sb.append((object)getXLabels());
			sb.append(", ");
			sb.append("background=");
			sb.append((object)getBackground());
			sb.append(", ");
			sb.append("dataArea=");
			sb.append((object)getDataArea());
			sb.append(", ");
			sb.append("legend=");
			sb.append((object)getLegend());
			sb.append(", ");
			sb.append("axes=");
			sb.append((object)getAxes());
			sb.append(", ");
			sb.append("valueRange=");
			sb.append((object)getValueRange());
			sb.append(", ");
			sb.append("autoscale=");
			sb.append(getAutoscale());
			sb.append(", ");
			sb.append("is3D=");
			sb.append(getIs3D());
			sb.append(", ");
			sb.append("limit=");
			sb.append((object)getLimit());
			sb.append(", ");
			sb.append("rotation=");
			sb.append(getRotation());
			sb.append(", ");
			sb.append("vGridWall=");
			sb.append((object)getVGridWall());
			sb.append(", ");
			sb.append("hGridWall=");
			sb.append((object)getHGridWall());
			sb.append(", ");
			sb.append("hAlign=");
			sb.append((object)getHAlign());
			sb.append(", ");
			sb.append("indent=");
			sb.append((object)getIndent());
			// The output has the form {title=..., width=..., ..., indent=...}, with ", " between
			// fields and no trailing separator.
			sb.append("}");
			return sb.ToString();
		}

        /// <summary>
        /// Zwraca kod hashujący dla obiektu
        /// </summary>
        /// <returns>kod hashujący dla obiektu</returns>
        public override int GetHashCode()
        {
            // The hash is computed once and cached. Zero means "not yet computed", which works
            // because instances never change and every constructor call starts with hash = 0.
            if (this.hash == 0)
            {
                // All reference fields are non-null, because create and every setter check them.
                // That is why GetHashCode is called on them without null tests.
                int hash = RSVChart.TYPE_HASH;
                hash ^= this.title.GetHashCode () + -1594921208;
                hash ^= this.width.GetHashCode () + -1592165770;
                hash ^= this.height.GetHashCode () + 1749473911;
                hash ^= this.type.GetHashCode () + -605623158;
                hash ^= this.baseRef.GetHashCode () + 1558666418;
                hash ^= this.series.GetHashCode () + 2064664519;
                hash ^= this.xLabels.GetHashCode () + -1008995513;
                hash ^= this.background.GetHashCode () + 868316798;
                hash ^= this.dataArea.GetHashCode () + 289113255;
                hash ^= this.legend.GetHashCode () + 1863929181;
                hash ^= this.axes.GetHashCode () + -606190475;
                hash ^= this.valueRange.GetHashCode () + -63694948;
                // Each boolean contributes one of two constants that are bitwise complements
                // (~1851992660 == -1851992661). Flipping the flag therefore changes every bit of
                // its term.
                hash ^= (!this.autoscale ? 1851992660 : -1851992661);
                hash ^= (!this.is3D ? 605958548 : -605958549);
                hash ^= this.limit.GetHashCode () + -1602316181;
                hash ^= (!this.rotation ? 1539685169 : -1539685170);
                hash ^= this.vGridWall.GetHashCode () + -1679720074;
                hash ^= this.hGridWall.GetHashCode () + -2145161368;
                hash ^= this.hAlign.GetHashCode () + 1716318413;
                hash ^= this.indent.GetHashCode () + 1786264060;
                // A computed value of exactly 0 is replaced by TYPE_HASH, so the cache marker 0 is
                // never stored as a real hash and the hash is not recomputed on every call.
                this.hash = (hash != 0 ? hash : RSVChart.TYPE_HASH);
            }
            return this.hash;
        }

		/// <summary>
		/// Zwraca obiekt udostepniajacy metody do nawigacji po strukturze danego obiektu.
		/// </summary>
		/// <returns>Obiekt udostepniajacy metody do nawigacji po strukturze danego obiektu.</returns>
		public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
		{
			// Each call creates a new traverser over this instance. Because the instance never
			// changes, all traversers see the same values.
			return new schema.runtime.accessors.traversers.SchemaTraverser((schema.runtime.accessors.traversers.StructTraverser) new RSVChart.ChartTraverser(this));
		}

		/// <summary>
		/// Zwraca nowy obiekt konstruktora ktorego dispose() zwraca nowa, niemodyfikowalna instancje typu RSVChart.
		/// </summary>
		/// <returns>Nowy obiekt konstruktora.</returns>
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static RSVChart.Constr constructor()
		{
			// Each call returns a fresh builder with its cursor at field 0.
			return new RSVChart.Constr();
		}

        [com.ms.vjsharp.cor.JavaFlags(4227077)]
	    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
		    com.ms.vjsharp.lang.ObjectImpl.clone(this);
		    return base.MemberwiseClone();
		}

		/// <summary>
		/// Ostatni obiekt konstruktora zwracany przez dispose() jest wyznaczona instancja typu RSVChart.
		/// </summary>
        [com.ms.vjsharp.cor.JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// Position of the next field to build, following the field order used by
			/// nextFieldConstr.
			/// </summary>
			private int next;
			private bool isDone;
			/// <summary>
			/// These hold the nested constructor of the field currently being built. They are null
			/// once that field is finalised, or when an optional field was skipped.
			/// </summary>
			private RSVChartTitle.Constr titleConstrOrNull;
			private genrap.fileformatold.types.@base.Length.Constr widthConstrOrNull;
			private genrap.fileformatold.types.@base.Length.Constr heightConstrOrNull;
			private RSChartType.Constr typeConstrOrNull;
			private IterRef.Constr baseRefConstrOrNull;
			private RSVChartSerieArray.Constr seriesConstrOrNull;
			private RSVChartLabels.Constr xLabelsConstrOrNull;
			private RSAreaFill.Constr backgroundConstrOrNull;
			private RSVChartDataArea.Constr dataAreaConstrOrNull;
			private RSVChartLegend.Constr legendConstrOrNull;
			private RSVChartAxes.Constr axesConstrOrNull;
			private RSVRange.Constr valueRangeConstrOrNull;
			private schema.runtime.accessors.constructors.SimpleConstr autoscaleConstrOrNull;
			private schema.runtime.accessors.constructors.SimpleConstr is3DConstrOrNull;
			private ChartDataSizeLimit.Constr limitConstrOrNull;
			private schema.runtime.accessors.constructors.SimpleConstr rotationConstrOrNull;
			private RSVGridWall.Constr vGridWallConstrOrNull;
			private RSVGridWall.Constr hGridWallConstrOrNull;
			private RSHAlign.Constr hAlignConstrOrNull;
			private genrap.fileformatold.types.@base.Length.Constr indentConstrOrNull;
			/// <summary>
			/// Finished field values, passed to create by dispose.
			/// </summary>
			private RSVChartTitle titleVal;
			private genrap.fileformatold.types.@base.Length widthVal;
			private genrap.fileformatold.types.@base.Length heightVal;
			private RSChartType typeVal;
			private IterRef baseRefVal;
			private RSVChartSerieArray seriesVal;
			private RSVChartLabels xLabelsVal;
			private RSAreaFill backgroundVal;
			private RSVChartDataArea dataAreaVal;
			private RSVChartLegend legendVal;
			private RSVChartAxes axesVal;
			private RSVRange valueRangeVal;
			private bool autoscaleVal;
			private bool is3DVal;
			private ChartDataSizeLimit limitVal;
			private bool rotationVal;
			private RSVGridWall vGridWallVal;
			private RSVGridWall hGridWallVal;
			private RSHAlign hAlignVal;
			private genrap.fileformatold.types.@base.Length indentVal;

            [com.ms.vjsharp.cor.JavaFlags(2)]
			public Constr()
                : base()
			{
                // next counts fields opened or skipped, 0 to 20. isDone becomes true only in
                // FieldConstr.done.
                next = 0;
                isDone = false;
                titleConstrOrNull = null;
                widthConstrOrNull = null;
                heightConstrOrNull = null;
                typeConstrOrNull = null;
                baseRefConstrOrNull = null;
                seriesConstrOrNull = null;
                xLabelsConstrOrNull = null;
                backgroundConstrOrNull = null;
                dataAreaConstrOrNull = null;
                legendConstrOrNull = null;
                axesConstrOrNull = null;
                valueRangeConstrOrNull = null;
                autoscaleConstrOrNull = null;
                is3DConstrOrNull = null;
                limitConstrOrNull = null;
                rotationConstrOrNull = null;
                vGridWallConstrOrNull = null;
                hGridWallConstrOrNull = null;
                hAlignConstrOrNull = null;
                indentConstrOrNull = null;
			}

			/// <summary>
			/// Zwraca ten obiekt konstruktora w postaci nietypowanej, konstruujacej kolejne pola przez nextFieldConstr().
			/// </summary>
			/// <returns>Nietypowany obiekt konstruktora.</returns>
			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
			{
				// Each call wraps this same builder, so every untyped view shares one field cursor
				// (next) and one set of values.
				return new schema.runtime.accessors.constructors.UntypedConstr((schema.runtime.accessors.constructors.StructConstr) new RSVChart.Constr.FieldConstr(this));
			}

			/// <summary>
			/// Zwraca wyznaczona instancje typu RSVChart.
			/// </summary>
			/// <returns>Ostatni obiekt konstruktora zwracany przez dispose() jest wyznaczona instancja typu RSVChart.</returns>
			public virtual RSVChart dispose()
			{
				// Building is refused until done() has run, so a partly filled builder never
				// yields an instance.
				SchemaException.ensure(isDone);
				// create runs the same non-null checks as the public factory, so a null value left
				// in any reference slot fails here.
				return RSVChart.create(titleVal, widthVal, heightVal, typeVal, baseRefVal, seriesVal, xLabelsVal, backgroundVal, dataAreaVal, legendVal, axesVal, valueRangeVal, autoscaleVal, is3DVal, limitVal, rotationVal, vGridWallVal, hGridWallVal, hAlignVal, indentVal);
			}

		    [com.ms.vjsharp.cor.JavaFlags(4227077)]
		    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone()
		    {
		        com.ms.vjsharp.lang.ObjectImpl.clone(this);
		        return base.MemberwiseClone();
		    }

            [com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override string ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
			
			// begin of inner class
			[com.ms.vjsharp.cor.InnerAttribute]
			[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
            [com.ms.vjsharp.cor.JavaFlags(32)]
			public class FieldConstr : schema.runtime.accessors.constructors.StructConstr
			{
				[com.ms.vjsharp.cor.JavaFlags(32770)]
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				private RSVChart.Constr owner;
				
                
				/// <summary>
				/// Finalises the field the previous call opened, since owner.next already points
				/// one past it. At -1 no field has been opened yet. Each finished value moves into
				/// its ...Val slot, and the nested constructor reference is cleared, so a second
				/// call for the same index fails the ensure in cases 0 to 11 and does nothing in
				/// cases 12 to 19.
				/// </summary>
				private void disposePrevious()
				{
					switch (owner.next - 1)
					{
						case -1:
							break;
						// Indexes 0 to 11 are the required fields. They can only be passed through
						// nextFieldConstr, so a missing nested constructor here means the caller
						// skipped a required field, and ensure rejects it.
						case 0:
							SchemaException.ensure(owner.titleConstrOrNull != null);
							owner.titleVal = owner.titleConstrOrNull.dispose();
							owner.titleConstrOrNull = null;
							break;
						case 1:
							SchemaException.ensure(owner.widthConstrOrNull != null);
							owner.widthVal = owner.widthConstrOrNull.dispose();
							owner.widthConstrOrNull = null;
							break;
						case 2:
							SchemaException.ensure(owner.heightConstrOrNull != null);
							owner.heightVal = owner.heightConstrOrNull.dispose();
							owner.heightConstrOrNull = null;
							break;
						case 3:
							SchemaException.ensure(owner.typeConstrOrNull != null);
							owner.typeVal = owner.typeConstrOrNull.dispose();
							owner.typeConstrOrNull = null;
							break;
						case 4:
							SchemaException.ensure(owner.baseRefConstrOrNull != null);
							owner.baseRefVal = owner.baseRefConstrOrNull.dispose();
							owner.baseRefConstrOrNull = null;
							break;
						case 5:
							SchemaException.ensure(owner.seriesConstrOrNull != null);
							owner.seriesVal = owner.seriesConstrOrNull.dispose();
							owner.seriesConstrOrNull = null;
							break;
						case 6:
							SchemaException.ensure(owner.xLabelsConstrOrNull != null);
							owner.xLabelsVal = owner.xLabelsConstrOrNull.dispose();
							owner.xLabelsConstrOrNull = null;
							break;
						case 7:
							SchemaException.ensure(owner.backgroundConstrOrNull != null);
							owner.backgroundVal = owner.backgroundConstrOrNull.dispose();
							owner.backgroundConstrOrNull = null;
							break;
						case 8:
							SchemaException.ensure(owner.dataAreaConstrOrNull != null);
							owner.dataAreaVal = owner.dataAreaConstrOrNull.dispose();
							owner.dataAreaConstrOrNull = null;
							break;
						case 9:
							SchemaException.ensure(owner.legendConstrOrNull != null);
							owner.legendVal = owner.legendConstrOrNull.dispose();
							owner.legendConstrOrNull = null;
							break;
						case 10:
							SchemaException.ensure(owner.axesConstrOrNull != null);
							owner.axesVal = owner.axesConstrOrNull.dispose();
							owner.axesConstrOrNull = null;
							break;
						case 11:
							SchemaException.ensure(owner.valueRangeConstrOrNull != null);
							owner.valueRangeVal = owner.valueRangeConstrOrNull.dispose();
							owner.valueRangeConstrOrNull = null;
							break;
						// Indexes 12 to 19 are optional. A null constructor means skipNextDefField
						// already stored the default in the ...Val slot, so there is nothing to
						// finalise and that value must be kept.
						case 12:
							if (owner.autoscaleConstrOrNull != null)
							{
								// The simple boolean constructor produces an untyped value, and
								// asBool turns it into the stored bool.
								owner.autoscaleVal = owner.autoscaleConstrOrNull.dispose().asBool();
								owner.autoscaleConstrOrNull = null;
							}
							break;
						case 13:
							if (owner.is3DConstrOrNull != null)
							{
								owner.is3DVal = owner.is3DConstrOrNull.dispose().asBool();
								owner.is3DConstrOrNull = null;
							}
							break;
						case 14:
							if (owner.limitConstrOrNull != null)
							{
								owner.limitVal = owner.limitConstrOrNull.dispose();
								owner.limitConstrOrNull = null;
							}
							break;
						case 15:
							if (owner.rotationConstrOrNull != null)
							{
								owner.rotationVal = owner.rotationConstrOrNull.dispose().asBool();
								owner.rotationConstrOrNull = null;
							}
							break;
						case 16:
							if (owner.vGridWallConstrOrNull != null)
							{
								owner.vGridWallVal = owner.vGridWallConstrOrNull.dispose();
								owner.vGridWallConstrOrNull = null;
							}
							break;
						case 17:
							if (owner.hGridWallConstrOrNull != null)
							{
								owner.hGridWallVal = owner.hGridWallConstrOrNull.dispose();
								owner.hGridWallConstrOrNull = null;
							}
							break;
						case 18:
							if (owner.hAlignConstrOrNull != null)
							{
								owner.hAlignVal = owner.hAlignConstrOrNull.dispose();
								owner.hAlignConstrOrNull = null;
							}
							break;
						case 19:
							if (owner.indentConstrOrNull != null)
							{
								owner.indentVal = owner.indentConstrOrNull.dispose();
								owner.indentConstrOrNull = null;
							}
							break;
						// Any index above 19 means more fields were requested than the type has,
						// which is rejected.
						default:
							throw SchemaException.err();

					}
				}


				/// <summary>
				/// Zwraca uaktualniony obiekt konstruktora, i (posrednio przez wartosc zwracana przez jego metode nextFieldConstr())  obiekt konstruktora do konstruowania wartosci kolejnego pola (jesli jest ono konstruowalne).
				/// </summary>
				/// <returns>Konstruktor do konstruowania wartosci kolejnego pola.</returns>
				public virtual UntypedConstr nextFieldConstr()
				{
					disposePrevious();
					// Post-increment: the switch uses the index being opened now, and next then
					// names the following field. Example: with next == 3, disposePrevious
					// finalises height (index 2), case 3 opens type, and next becomes 4.
					switch (owner.next++)
					{
						case 0:
							return (owner.titleConstrOrNull = RSVChartTitle.constructor()).asUntyped();
						case 1:
							return (owner.widthConstrOrNull = genrap.fileformatold.types.@base.Length.constructor()).asUntyped();
						case 2:
							return (owner.heightConstrOrNull = genrap.fileformatold.types.@base.Length.constructor()).asUntyped();
						case 3:
							return (owner.typeConstrOrNull = RSChartType.constructor()).asUntyped();
						case 4:
							return (owner.baseRefConstrOrNull = IterRef.constructor()).asUntyped();
						case 5:
							return (owner.seriesConstrOrNull = RSVChartSerieArray.constructor()).asUntyped();
						case 6:
							return (owner.xLabelsConstrOrNull = RSVChartLabels.constructor()).asUntyped();
						case 7:
							return (owner.backgroundConstrOrNull = RSAreaFill.constructor()).asUntyped();
						case 8:
							return (owner.dataAreaConstrOrNull = RSVChartDataArea.constructor()).asUntyped();
						case 9:
							return (owner.legendConstrOrNull = RSVChartLegend.constructor()).asUntyped();
						case 10:
							return (owner.axesConstrOrNull = RSVChartAxes.constructor()).asUntyped();
						case 11:
							return (owner.valueRangeConstrOrNull = RSVRange.constructor()).asUntyped();
						// Boolean fields have no generated type of their own, so they use a
						// SimpleConstr wrapped directly in an UntypedConstr instead of calling
						// asUntyped.
						case 12:
							return new UntypedConstr(owner.autoscaleConstrOrNull = SimpleConstr.create());
						case 13:
							return new UntypedConstr(owner.is3DConstrOrNull = SimpleConstr.create());
						case 14:
							return (owner.limitConstrOrNull = ChartDataSizeLimit.constructor()).asUntyped();
						case 15:
							return new UntypedConstr(owner.rotationConstrOrNull = SimpleConstr.create());
						case 16:
							return (owner.vGridWallConstrOrNull = RSVGridWall.constructor()).asUntyped();
						case 17:
							return (owner.hGridWallConstrOrNull = RSVGridWall.constructor()).asUntyped();
						case 18:
							return (owner.hAlignConstrOrNull = RSHAlign.constructor()).asUntyped();
						case 19:
							return (owner.indentConstrOrNull = genrap.fileformatold.types.@base.Length.constructor()).asUntyped();
						// Requesting a 21st field fails here. Note that next has already been
						// incremented.
						default:
							throw SchemaException.err();

					}
				}


				/// <summary>
				/// Uaktualnia obiekt konstruktora i przesuwa na kolejne pole; typ nie ma pol opcjonalnych bez wartosci domyslnej, wiec zawsze zglaszany jest wyjatek.
				/// </summary>
				public virtual void skipNextOptField()
				{
					disposePrevious();
					switch (owner.next++)
					{
						default:
							throw SchemaException.err();

					}
				}


				/// <summary>
				/// Uaktualnia obiekt konstruktora i pomija kolejne opcjonalne pole, nadajac mu wartosc domyslna.
				/// </summary>
				public virtual void skipNextDefField()
				{
					disposePrevious();
					switch (owner.next++)
					{
						case 12:
							owner.autoscaleVal = DEFAULT_AUTOSCALE_VALUE;
							break;
						case 13:
							owner.is3DVal = DEFAULT_IS3D_VALUE;
							break;
						case 14:
							owner.limitVal = DEFAULT_LIMIT_VALUE;
							break;
						case 15:
							owner.rotationVal = DEFAULT_ROTATION_VALUE;
							break;
						case 16:
							owner.vGridWallVal = DEFAULT_VGRIDWALL_VALUE;
							break;
						case 17:
							owner.hGridWallVal = DEFAULT_HGRIDWALL_VALUE;
							break;
						case 18:
							owner.hAlignVal = DEFAULT_HALIGN_VALUE;
							break;
						case 19:
							owner.indentVal = DEFAULT_INDENT_VALUE;
							break;
						default:
							throw SchemaException.err();

					}
				}


				/// <summary>
				/// Konczy konstruowanie; od tej chwili dispose() zwraca wyznaczona instancje.
				/// </summary>
				public virtual void done()
				{
					SchemaException.ensure(!owner.isDone);
					SchemaException.ensure(owner.next == 20);
					disposePrevious();
					// From here on, Constr.dispose is allowed to build the chart.
					owner.isDone = true;
				}


				/// <summary>
				/// The traversal and building state lives entirely in the owner, so this wrapper
				/// keeps no state of its own.
				/// </summary>
				public FieldConstr(RSVChart.Constr owner)
				    : base()
				{
				    this.owner = owner;
				    if (owner == null)
				    {
				        com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
				    }
				}

                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			    [com.ms.vjsharp.cor.JavaFlags(4227077)]
                public virtual object MemberwiseClone()
			    {
			        com.ms.vjsharp.lang.ObjectImpl.clone(this);
			        return base.MemberwiseClone();
			    }

                [com.ms.vjsharp.cor.JavaFlags(4227073)]
				public override string ToString()
				{
				    return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}
				
				// end of inner class
			}


		}
		// end of inner class
		
		
		// begin of inner class
		[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
		[com.ms.vjsharp.cor.InnerAttribute]
		public class ChartTraverser : schema.runtime.accessors.traversers.StructTraverser
		{
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		    [com.ms.vjsharp.cor.JavaFlags(32770)]
			private RSVChart chart;
			
            /// <summary>
            /// Indexes 0 to 19 follow the same order as the builder and the constructor parameters.
            /// Any other index throws.
            /// </summary>
            public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
					case 0:
						return chart.getTitle().traverser();
					case 1:
						return chart.getWidth().traverser();
					case 2:
						return chart.getHeight().traverser();
					case 3:
						return chart.getType().traverser();
					case 4:
						return chart.getBaseRef().traverser();
					case 5:
						return chart.getSeries().traverser();
					case 6:
						return chart.getXLabels().traverser();
					case 7:
						return chart.getBackground().traverser();
					case 8:
						return chart.getDataArea().traverser();
					case 9:
						return chart.getLegend().traverser();
					case 10:
						return chart.getAxes().traverser();
					case 11:
						return chart.getValueRange().traverser();
					case 12:
						// Boolean fields have no traverser of their own, so the value is wrapped
						// as a simple bool value.
						return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createBool(chart.getAutoscale()));
					case 13:
						return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createBool(chart.getIs3D()));
					case 14:
						return chart.getLimit().traverser();
					case 15:
						return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createBool(chart.getRotation()));
					case 16:
						return chart.getVGridWall().traverser();
					case 17:
						return chart.getHGridWall().traverser();
					case 18:
						return chart.getHAlign().traverser();
					case 19:
						return chart.getIndent().traverser();
					default:
						throw SchemaException.err();

				}
			}


			/// <summary>
			/// Only the optional fields 12 to 19 can report a default. Every other index, including
			/// out-of-range ones, returns false instead of throwing.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				switch (fieldIndex)
				{
					case 12:
						return chart.getAutoscale() == DEFAULT_AUTOSCALE_VALUE;
					case 13:
						// Equivalent to comparing with DEFAULT_IS3D_VALUE, because that default is
						// false.
						return !chart.getIs3D();
					case 14:
						// A default is matched by value with eq, not by reference, so an equal but
						// separately built value still counts as default.
						return DEFAULT_LIMIT_VALUE == null ? chart.getLimit() == null : (chart.getLimit() != null) && DEFAULT_LIMIT_VALUE.eq(chart.getLimit());
					case 15:
						return chart.getRotation() == DEFAULT_ROTATION_VALUE;
					case 16:
						return DEFAULT_VGRIDWALL_VALUE == null ? chart.getVGridWall() == null : (chart.getVGridWall() != null) && DEFAULT_VGRIDWALL_VALUE.eq(chart.getVGridWall());
					case 17:
						return DEFAULT_HGRIDWALL_VALUE == null ? chart.getHGridWall() == null : (chart.getHGridWall() != null) && DEFAULT_HGRIDWALL_VALUE.eq(chart.getHGridWall());
					case 18:
						return DEFAULT_HALIGN_VALUE == null ? chart.getHAlign() == null : (chart.getHAlign() != null) && DEFAULT_HALIGN_VALUE.eq(chart.getHAlign());
					case 19:
						return DEFAULT_INDENT_VALUE == null ? chart.getIndent() == null : (chart.getIndent() != null) && DEFAULT_INDENT_VALUE.eq(chart.getIndent());
				}
				return false;
			}


			/// <summary>
			/// The traverser reads through the chart's getters on every call and keeps no copies.
			/// </summary>
			public ChartTraverser(RSVChart chart)
			    : base()
			{
			    this.chart = chart;
			    if (chart == null)
			    {
			        com.ms.vjsharp.lang.ObjectImpl.getClass(chart);
			    }
			}

            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual object MemberwiseClone()
			{
			    com.ms.vjsharp.lang.ObjectImpl.clone(this);
			    return base.MemberwiseClone();
			}

            [com.ms.vjsharp.cor.JavaFlags(4227073)]
		    public override string ToString()
		    {
		        return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		    }
		
			// end of inner class
		}


	}
}
