/*
 * Charts blood pressure readings by feeding systolic and diastolic result lists into two line
 * series. Cancel just closes the window.
 */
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
        private List<SystolicResultsData> systolicResults;
        private List<DiastolicResultsData> diastolicResults;

        /// <summary>
        /// Leaves both series without an ItemsSource, so the chart shows no data.
        /// </summary>
        public BPGraphWindow()
        {
            InitializeComponent();
        }

       
        /// <summary>
        /// Binds the given lists directly as the item sources of the two series.
        /// </summary>
        public BPGraphWindow(EditContactView editContactView, List<SystolicResultsData> systolicResults,List<DiastolicResultsData> diastolicResults)
        {
            InitializeComponent();
            this.editContactView = editContactView;
            this.systolicResults = systolicResults;
            this.diastolicResults = diastolicResults;
            systolicLineSeries.ItemsSource = systolicResults;
            diastolicLineSeries.ItemsSource = diastolicResults;
            
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
