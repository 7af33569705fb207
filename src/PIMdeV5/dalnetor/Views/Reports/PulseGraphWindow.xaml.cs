/*
 * Shows a window that charts pulse results passed in by the contact editor, binding them to the
 * chart's first line series. Cancel closes the window.
 */
using System.Collections.Generic;
using System.Windows.Controls.DataVisualization.Charting;
using System.Windows;
using PIMdeV5.dalnetor.Model;
using PIMdeV5.dalnetor.Presenters;
using PIMdeV5.dalnetor.Views;

namespace PIMdeV5.dalnetor.Views.Reports
{
    public partial class PulseGraphWindow : Window
    {
        EditContactView editContactView;
        List<PulseResultsData> pulseResults;

        public PulseGraphWindow()
            // Blank for instantiating with XAML
        {
            InitializeComponent();
        }

        public PulseGraphWindow(EditContactView editContactView, List<PulseResultsData> pulseResults)
        {
            InitializeComponent();
            this.editContactView = editContactView;
            this.pulseResults = pulseResults;

            // The chart's first series must be a LineSeries; a plain List sends no change
            // notifications, so items added after binding do not appear.
            LineSeries lineSeries = this.chartSample.Series[0] as LineSeries;
            lineSeries.ItemsSource = pulseResults; 

        }


        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }

}
