using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

public partial class GraphControl : UserControl
{
    /// <summary>
    /// Created by InitializeComponent, which the constructor runs before InitializeChart, so it is
    /// never null when the chart area is built.
    /// </summary>
    public Chart chart1;
    /// <summary>
    /// X coordinate given to the next sample of every series; GraphLineUpdate advances it by one
    /// per call and nothing resets it.
    /// </summary>
    private int xValue = 0;

    // Yeni özellikler
    public double XAxisInterval { get; set; } = 10;
    /// <summary>
    /// These properties take effect only when RefreshGraphSettings is called; setting them alone
    /// changes nothing on screen.
    /// </summary>
    public double YAxisInterval { get; set; } = 20;
    public double YAxisGridSize { get; set; } = 20;
    public double XAxisMinimum { get; set; } = 0;
    public double XAxisMaximum { get; set; } = 50; // Varsayılan değer 50
    public double YAxisMinimum { get; set; } = -120; // Varsayılan değer -120
    public double YAxisMaximum { get; set; } = 120; // Varsayılan değer 120
    public bool GridVisible { get; set; } = true; // Grid visibility default value


    // UserControl constructor
    public GraphControl()
    {
        InitializeComponent();
        InitializeChart();
    }

    // Chart'ı başlat
    private void InitializeChart()
    {
        // Clearing the legends lets the plot area use the whole control width.
        chart1.Legends.Clear(); // Lejantı temizliyoruz

        // Every method below looks the area up by the name "ChartArea1", so renaming it here
        // breaks all of them.
        ChartArea chartArea = new ChartArea("ChartArea1");
        chartArea.BackColor = System.Drawing.Color.Black;

        // Grid çizgilerinin renkleri
        chartArea.AxisX.MajorGrid.LineColor = System.Drawing.Color.Gray;
        chartArea.AxisY.MajorGrid.LineColor = System.Drawing.Color.Gray;



        // X eksenindeki etiketleri gizleme
        chartArea.AxisX.LabelStyle.Enabled = false;

        // X eksenindeki major grid çizgilerinin aralıkları
        chartArea.AxisX.MajorGrid.Interval = 5;
        // Minor grids stay off; RefreshGraphSettings turns only the major grids back on.
        chartArea.AxisX.MinorGrid.Interval = 0;
        chartArea.AxisX.MinorGrid.Enabled = false;

        // Y eksenindeki major grid çizgilerinin aralıkları
        chartArea.AxisY.MajorGrid.Interval = 10;
        chartArea.AxisY.MinorGrid.Interval = 0;
        chartArea.AxisY.MinorGrid.Enabled = false;

        // The area is added once; calling InitializeChart again would add a second area with the
        // same name.
        chart1.ChartAreas.Add(chartArea);



    }

    // Grafik sayısına göre seri oluştur
    public void SetLineCount(int lineCount)
    {
        // Clearing drops all existing points, so a call with the same count still restarts every
        // line empty.
        chart1.Series.Clear();

        Color[] colors = { Color.Red, Color.Green, Color.Blue, Color.Yellow, Color.Purple, Color.Orange };

        for (int i = 0; i < lineCount; i++)
        {
            // Colors wrap after six lines, e.g. the seventh series reuses red.
            Color color = colors[i % colors.Length];
            CreateSeries($"Graph{i + 1}", color); // Burada dinamik isimlerle oluştur
        }
    }

    // Seri (grafik) oluşturma
    private void CreateSeries(string seriesName, System.Drawing.Color color)
    {
        Series series = new Series(seriesName);
        series.ChartType = SeriesChartType.Line;
        series.Color = color;
        series.BorderWidth = 2;
        chart1.Series.Add(series);
    }

    // Veri noktaları ekleme
    public void AddDataPoint(params double[] yValues)
    {
        // Values past the series count are ignored, and series past the value count get no point
        // for this X.
        for (int i = 0; i < chart1.Series.Count && i < yValues.Length; i++)
        {
            chart1.Series[i].Points.AddXY(xValue, yValues[i]);
        }
    }

    // Grafikleri güncelle
    public void GraphLineUpdate()
    {
        // Once X passes 50 the axis follows the data in a 50-wide window, e.g. at xValue 60 it
        // shows 10 to 60; this overrides XAxisMinimum and XAxisMaximum from RefreshGraphSettings.
        if (xValue > 50)
        {
            chart1.ChartAreas["ChartArea1"].AxisX.Minimum = xValue - 50;
            chart1.ChartAreas["ChartArea1"].AxisX.Maximum = xValue;
        }

        // Call after AddDataPoint so all series of one sample share the same X.
        xValue++;
    }

    // Grafik renginin değiştirilmesi
    public void SetLineColor(int seriesIndex, System.Drawing.Color color)
    {
        // Out-of-range indexes are ignored silently.
        if (seriesIndex >= 0 && seriesIndex < chart1.Series.Count)
        {
            chart1.Series[seriesIndex].Color = color;
        }
    }

    // Grafik boyutunu ayarlama
    public void SetChartSize(int width, int height)
    {
        chart1.Size = new System.Drawing.Size(width, height);
    }

    // Grafik genel ayarlarını güncelleme
    public void RefreshGraphSettings()
    {
        // X eksenindeki değerleri ayarlama
        chart1.ChartAreas["ChartArea1"].AxisX.Interval = XAxisInterval;
        chart1.ChartAreas["ChartArea1"].AxisY.Interval = YAxisInterval;

        chart1.ChartAreas["ChartArea1"].AxisX.Minimum = XAxisMinimum;
        chart1.ChartAreas["ChartArea1"].AxisX.Maximum = XAxisMaximum;

        chart1.ChartAreas["ChartArea1"].AxisY.Minimum = YAxisMinimum;
        chart1.ChartAreas["ChartArea1"].AxisY.Maximum = YAxisMaximum; ;

        // Grid line aralıkları XAxisInterval'e göre ayarlanır
        chart1.ChartAreas["ChartArea1"].AxisX.MajorGrid.Interval = XAxisInterval / 5;
        // The X grid spacing is a fifth of the label interval, e.g. 10 gives a line every 2, while
        // the Y grid has its own size.
        chart1.ChartAreas["ChartArea1"].AxisY.MajorGrid.Interval = YAxisGridSize;


        // A hidden grid hides the major and minor lines; a visible one shows the major lines
        // again, while the minor lines stay off as InitializeChart left them.
        if (!GridVisible)
        {
            chart1.ChartAreas["ChartArea1"].AxisX.MajorGrid.Enabled = false;
            chart1.ChartAreas["ChartArea1"].AxisX.MinorGrid.Enabled = false;
            chart1.ChartAreas["ChartArea1"].AxisY.MajorGrid.Enabled = false;
            chart1.ChartAreas["ChartArea1"].AxisY.MinorGrid.Enabled = false;
        }
        else
        {
            chart1.ChartAreas["ChartArea1"].AxisX.MajorGrid.Enabled = true;
            chart1.ChartAreas["ChartArea1"].AxisY.MajorGrid.Enabled = true;
        }



        // ChartArea'nın iç pozisyonunu ayarlayalım (dış alanlar için daha fazla boşluk bırakmak)
        chart1.ChartAreas["ChartArea1"].InnerPlotPosition = new ElementPosition(10, 5, 90, 90); // X ve Y eksenleri boşluk bırakacak şekilde

        // 'Position' özelliği ile grafik alanının tamamını ayarlıyoruz
        chart1.ChartAreas["ChartArea1"].Position = new ElementPosition(0, 0, 100, 100); // Grafik alanı tüm form alanını kaplasın
    }
}
