using PIMdeV5.dalnetor.Model;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Animation;


namespace PIMdeV5.dalnetor.Views.Reports
{
    public partial class BPGraphWindow : Window
    {
        private EditContactView editContactView;
        private List<SystolicResultsData> list1;
        private List<DiastolicResultsData> list2;

        public BPGraphWindow()
        {
            InitializeComponent();
        }

       
        /// <summary>
        /// Binds the two readings lists straight to the line series; the chart shows whatever each
        /// list holds, and an empty list draws no line for that series.
        /// </summary>
        public BPGraphWindow(EditContactView editContactView, List<SystolicResultsData> list1,List<DiastolicResultsData> list2)
        {
            InitializeComponent();
            this.editContactView = editContactView;
            this.list1 = list1;
            this.list2 = list2;
            var series1 = chartSample.Series[0] as System.Windows.Controls.DataVisualization.Charting.ColumnSeries;
            systolicLineSeries.ItemsSource = list1;
            diastolicLineSeries.ItemsSource = list2;
            
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
