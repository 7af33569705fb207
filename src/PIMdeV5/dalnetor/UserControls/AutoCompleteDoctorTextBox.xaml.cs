/*
 * Pairs a text box with a combo box to suggest doctors as the user types. Each edit, after an
 * optional timer delay, queries a new DoctorRepository by prefix, lists the doctors having a
 * keyword that starts with the text, and opens the drop-down when any match. Choosing an entry
 * copies its label and the NPI stored in its Tag into the presenter's contact. The insertText flag
 * makes the next text change skip the search, so text set in code or by a selection does not start
 * a new lookup.
 */
namespace PIMdeV5.dalnetor.UserControls
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Timers;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using System.Windows.Threading;
    using Presenters;
    using Model;
    using Model.Repository;
    /// <summary>
    /// Interaction logic for AutoCompleteDoctorTextBox.xaml
    /// </summary>
    public partial class AutoCompleteDoctorTextBox : Canvas
    {
        /// <summary>
        /// Holds the two child controls so the canvas can report and draw them as its visual
        /// children.
        /// </summary>
        private VisualCollection controls;
        private TextBox textBox;
        private ComboBox comboBox;
        /// <summary>
        /// Replaced by each search's results, so items passed to AddItem last only until the next
        /// search.
        /// </summary>
        private ObservableCollection<Doctor> autoCompletionList;
        /// <summary>
        /// A System.Timers.Timer raises Elapsed on a worker thread, so OnTimedEvent has to hand the
        /// search to the UI dispatcher.
        /// </summary>
        private Timer keypressTimer;
        private bool insertText;
        /// <summary>
        /// Milliseconds to wait after a keystroke before searching; the default 0 searches at once.
        /// </summary>
        private int delayTime;
        /// <summary>
        /// Minimum text length before a search runs; with the default 2, "S" hides the list and
        /// "Sm" searches.
        /// </summary>
        private int searchThreshold;
        public EditContactPresenter Presenter
        {
            get { return this.DataContext as EditContactPresenter; }
        }
        public string Text
        {
            get { return textBox.Text; }
            set { insertText = true; textBox.Text = value; }
        }
        public int DelayTime
        {
            get { return delayTime; }
            set { delayTime = value; }
        }
        public int Threshold
        {
            get { return searchThreshold; }
            set { searchThreshold = value; }
        }

        public void AddItem(Doctor entry)
        {
            autoCompletionList.Add(entry);
        }

        private void comboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Clearing the items during a search can also raise this event with no selection,
            // which this check ignores.
            if (comboBox.SelectedItem != null)
            {
                // Prevent rollover
                insertText = true;

                // Display the selected text in the textbox
                ComboBoxItem cbi = (ComboBoxItem)comboBox.SelectedItem;
                textBox.Text = cbi.Content.ToString();
                Presenter.Contact.Doctor = textBox.Text;
                // Tag holds the doctor's NationalProviderIdentifier, set when TextChanged built
                // the item.
                Presenter.Contact.DoctorNPI = (string)cbi.Tag;
            }
        }

        private delegate void TextChangedCallback();

        // Handles the text changed event for the text box
        private void TextChanged()
        {
            // Any exception from the lookup or list building is swallowed by the empty catch,
            // leaving whatever items were added so far.
            try
            {
                // Items are cleared before the threshold check, so text that is too short also
                // empties the list.
                comboBox.Items.Clear();                 // Clear the listbox
                if (textBox.Text.Length >= searchThreshold)      // We want at least so many letters before the search starts
                {
                    DoctorRepository repo = new DoctorRepository();
                    List<Doctor> matchList = repo.FindByLookup(textBox.Text);
                    autoCompletionList = new ObservableCollection<Doctor>(matchList);
 
                    ComboBoxItem cbi;
                    foreach (Doctor entry in autoCompletionList)
                    {
                        // A doctor is listed once, on its first keyword starting with the typed
                        // text; the break stops further keywords from adding duplicates.
                        foreach (string keyword in entry.KeywordStrings)
                        {
                            if (keyword.StartsWith(textBox.Text, StringComparison.OrdinalIgnoreCase))
                            {
                                cbi = new ComboBoxItem();
                                cbi.Tag = entry.NationalProviderIdentifier;
                                // The label is the doctor's ToString, not the matched keyword, so
                                // a match on any keyword shows the same text.
                                cbi.Content = entry.ToString();
                                comboBox.Items.Add(cbi);
                                break;
                            }
                        }
                    }

                    if (comboBox.HasItems)
                        comboBox.IsDropDownOpen = true;     // Show the drop-down list
                    else
                        comboBox.IsDropDownOpen = false;    // Hide the drop-down list
                }
                else
                    comboBox.IsDropDownOpen = false;        // Hide the drop-down list
            }
            catch { }
        }

        // Handle the timer elapsed event to create a thread-safe call
        private void OnTimedEvent(Object source, ElapsedEventArgs e)
        {
            // Stopping first fires the search once per pause; BeginInvoke then queues TextChanged
            // on the UI thread without blocking the timer thread.
            keypressTimer.Stop();

            TextChangedCallback d = new TextChangedCallback(TextChanged);
            this.Dispatcher.BeginInvoke(DispatcherPriority.Normal, d);
        }

        // Event: The text box text changed
        private void textBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (insertText == true)
            {
                // Reset the flag and leave
                insertText = false;
                return;
            }

            // Each keystroke restarts the countdown, so with delayTime 300 the search runs once
            // typing pauses for 300 ms.
            if (delayTime > 0)
            {
                keypressTimer.Interval = delayTime;
                keypressTimer.Start();
            }
            else
            {
                TextChanged();
            }
        }

        // Constructor
        public AutoCompleteDoctorTextBox()
        {
            controls = new VisualCollection(this);
            InitializeComponent();

            // Create the list
            autoCompletionList = new ObservableCollection<Doctor>();
            searchThreshold = 2;

            // Initialize the timer
            keypressTimer = new System.Timers.Timer();
            keypressTimer.Elapsed += OnTimedEvent;

            // Create the combo box
            comboBox = new ComboBox();
            comboBox.IsSynchronizedWithCurrentItem = true;
            comboBox.IsTabStop = false;
            comboBox.SelectionChanged += comboBox_SelectionChanged;

            // Create the text box
            textBox = new TextBox();
            textBox.TextChanged += textBox_TextChanged;
            textBox.VerticalContentAlignment = VerticalAlignment.Center;

            // Add the controls to the visual collection
            controls.Add(comboBox);
            // Added last, so it sits at index 1 and is drawn over the combo box.
            controls.Add(textBox);
        }

        #region Overrides

        // Provide a required override for ArrangeOverride
        protected override System.Windows.Size ArrangeOverride(System.Windows.Size arrangeSize)
        {
            // Both children are arranged over the same full rectangle; the combo box's drop-down
            // shows the list below the text box.
            textBox.Arrange(new Rect(arrangeSize));
            comboBox.Arrange(new Rect(arrangeSize));
            return base.ArrangeOverride(arrangeSize);
        }

        // Provide a required override for GetVisualChild
        protected override Visual GetVisualChild(int index)
        {
            return controls[index];
        }

        // Provide a required override for VisualChildrenCount
        protected override int VisualChildrenCount
        {
            get { return controls.Count; }
        }
        #endregion
    }
}
