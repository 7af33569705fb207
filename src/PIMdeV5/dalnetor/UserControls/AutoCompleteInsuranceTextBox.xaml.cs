/*
 * Implements a type-ahead box for insurance companies: a TextBox drawn over a ComboBox on a
 * Canvas, with the combo's drop-down listing matches. Each user edit either searches at once or,
 * when DelayTime is positive, starts a timer whose handler sends the search back to the UI thread
 * through the Dispatcher. The search filters companies by lookup name and then by keywords, and
 * fills the combo with items that carry the company id in Tag. Picking an item writes its name and
 * id into the contact of the EditContactPresenter found in DataContext. The insertText flag stops
 * text set by code from starting another search.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using System.Timers;
using PIMdeV5.dalnetor.Presenters;
using PIMdeV5.dalnetor.Model.Repository;
using PIMdeV5.dalnetor.Model;

namespace PIMdeV5.dalnetor.UserControls
{
    public partial class AutoCompleteInsuranceTextBox : Canvas
    {
        /// <summary>
        /// Gives TextChanged a concrete delegate type, so the method group can be passed to
        /// Dispatcher.BeginInvoke.
        /// </summary>
        private delegate void TextChangedCallback();

        /// <summary>
        /// Children are drawn in the order they are added, so the text box, added last, sits on top
        /// of the combo box.
        /// </summary>
        private VisualCollection controls;
        private TextBox textBox;
        private ComboBox comboBox;
        private ObservableCollection<InsuranceCompany> autoCompletionList;
        private System.Timers.Timer keypressTimer;
        /// <summary>
        /// A one-shot flag. Set before text is assigned in code, and cleared by the next
        /// TextChanged, which then skips its search.
        /// </summary>
        private bool insertText;
        /// <summary>
        /// Delay in milliseconds. The default of 0 means every keystroke searches immediately.
        /// </summary>
        private int delayTime;
        private int searchThreshold;

        public AutoCompleteInsuranceTextBox()
        {
            controls = new VisualCollection(this);
            InitializeComponent();

            autoCompletionList = new ObservableCollection<InsuranceCompany>();
            // With a threshold of 2, typing "a" closes the drop-down and typing "ab" runs a
            // search.
            searchThreshold = 2;

            keypressTimer = new System.Timers.Timer();
            // Elapsed fires on a thread-pool thread, which is why OnTimedEvent dispatches instead
            // of touching controls directly.
            keypressTimer.Elapsed += new ElapsedEventHandler(OnTimedEvent);

            comboBox = new ComboBox();
            comboBox.IsSynchronizedWithCurrentItem = true;
            comboBox.IsTabStop = false;
            comboBox.SelectionChanged += new SelectionChangedEventHandler(comboBox_SelectionChanged);

            textBox = new TextBox();
            textBox.TextChanged += new TextChangedEventHandler(textBox_TextChanged);
            textBox.VerticalContentAlignment = VerticalAlignment.Center;

            controls.Add(comboBox);
            controls.Add(textBox);
        }

        public EditContactPresenter Presenter
        {
            get { return this.DataContext as EditContactPresenter; }
        }

        public string Text
        {
            get { return textBox.Text; }
            set
            {
                insertText = true;
                textBox.Text = value;
            }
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

        // Allow an entry to be added to the AutoCompletionList
        public void AddItem(InsuranceCompany entry)
        {
            autoCompletionList.Add(entry);
        }

        private void comboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if ( comboBox.SelectedItem != null)
            {
                insertText = true;
                // Every entry comes from TextChanged, so each one is a ComboBoxItem whose Tag
                // holds the CompanyId. If DataContext is not an EditContactPresenter, Presenter is
                // null and the lines below throw.
                ComboBoxItem item = (ComboBoxItem)comboBox.SelectedItem;
                textBox.Text = item.Content.ToString();
                Presenter.Contact.PayerName = textBox.Text;
                Presenter.Contact.PayerId = (string)item.Tag;
            }
        }

        private void TextChanged()
        {
            try
            {
                // Clears old results first, so they vanish even when the text falls below the
                // threshold.
                comboBox.Items.Clear();

                //Timer expired, search and display results
                if (textBox.Text.Length >= searchThreshold)
                {
                    // A new repository rereads the state file on every search, so companies saved
                    // since the last search appear.
                    var repository = new InsuranceCompanyRepository();
                    var items = repository.FindByLookup(textBox.Text);
                    // Replaces the list, so entries added through AddItem are dropped at the next
                    // search.
                    autoCompletionList = new ObservableCollection<InsuranceCompany>(items);


                    foreach (InsuranceCompany company in autoCompletionList)
                    {
                        // A company is shown only if one of its keywords also starts with the
                        // text. The break adds it once even when several keywords match, so "ab"
                        // against keywords "abc" and "abd" yields one item.
                        foreach (string keyword in company.KeywordStrings)
                        {
                            if (keyword.StartsWith(textBox.Text,StringComparison.OrdinalIgnoreCase))
                            {
                                ComboBoxItem item = new ComboBoxItem();
                                item.Tag = company.CompanyId;
                                item.Content = company.ToString();
                                comboBox.Items.Add(item);
                                break;
                            }
                        }
                    }

                    comboBox.IsDropDownOpen = comboBox.HasItems;
                }
                else //Otherwise, close the dropbox
                {
                    comboBox.IsDropDownOpen = false;
                }
            }
            catch { } //This would be inconveninent if errors were frequent
        }

        private void OnTimedEvent(Object source, ElapsedEventArgs e)
        {
            // Stopping here makes the timer fire once per pause in typing, since AutoReset would
            // otherwise repeat it.
            keypressTimer.Stop();

            //Dispatch 
            this.Dispatcher.BeginInvoke(DispatcherPriority.Normal,
                                   (TextChangedCallback)TextChanged);
        }

        private void textBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            //If user selection event occured, process nothing
            if (insertText == true)
            {
                insertText = false;
                return;
            }

            //Determine behavior based on TimeOut
            if (delayTime > 0)
            {
                // On a running System.Timers.Timer, setting Interval restarts the countdown. The
                // search therefore runs only after typing has paused for delayTime.
                keypressTimer.Interval = delayTime;
                keypressTimer.Start();
            }
            else 
            {
                TextChanged();
            }

        }

        protected override Size ArrangeOverride(Size arrangeSize)
        {
            // Both children get the full rectangle, so they overlap exactly.
            textBox.Arrange(new Rect(arrangeSize));
            comboBox.Arrange(new Rect(arrangeSize));

            return base.ArrangeOverride(arrangeSize);
        }

        protected override Visual GetVisualChild(int index)
        {
            return controls[index];
        }

        protected override int VisualChildrenCount
        {
            get { return controls.Count; }
        }

    }
}
