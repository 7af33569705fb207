/*
 * Shows a window that charts blood oxygen results passed in by the contact editor, binding the
 * list as the items of the chart's first line series. Cancel closes the window.
 */
using System.Collections.Generic;
using System.Windows.Controls.DataVisualization.Charting;
using System.Windows;
using PIMdeV5.dalnetor.Model;
using PIMdeV5.dalnetor.Presenters;
using PIMdeV5.dalnetor.Views;

namespace PIMdeV5.dalnetor.Views.Reports
{
    public partial class BloodOxygenGraphWindow : Window
    {
        EditContactView editContactView;
        List<BloodOxygenResultsData> bloodOxygenResults;

        public BloodOxygenGraphWindow()
            // Blank for instantiating with XAML
        {
            InitializeComponent();
        }

        public BloodOxygenGraphWindow(EditContactView editContactView, List<BloodOxygenResultsData> bloodOxygenResults)
        {
            InitializeComponent();
            this.editContactView = editContactView;
            this.bloodOxygenResults = bloodOxygenResults;

            // The chart's first series in XAML must be a LineSeries; the list is bound as given,
            // and a plain List sends no change notifications.
            LineSeries lineSeries = this.chartSample.Series[0] as LineSeries;
            lineSeries.ItemsSource = bloodOxygenResults; 

        }


        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }

}
