/*
 * Builds its own two children, a ComboBox under a TextBox of the same size, and returns them as
 * its only visual children. Typed text of two or more characters is matched against every
 * contact's keywords, and the matches fill the drop-down. Choosing one writes the contact's names
 * and id into the EditAssessmentPresenter found in DataContext. The insertText flag lets one
 * programmatic text change pass without starting a search.
 */
namespace PIMdeV5.dalnetor.UserControls
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using Presenters;
    using Model;
    using Model.Repository;

    /// <summary>
    /// The assessment's patient box: typing searches the patients, and choosing one links it to the
    /// assessment.
    /// </summary>
    public partial class AutoCompleteTextBox : Canvas
    {
        /// <summary>
        /// The combo box is added first so the text box draws over it and only its drop-down shows.
        /// </summary>
        private VisualCollection controls;
        private TextBox textBox;
        private ComboBox comboBox;
        private bool insertText;
        /// <summary>
        /// Fewer typed characters clear the drop-down and close it: "S" shows nothing, while "Sm"
        /// searches.
        /// </summary>
        private const int searchThreshold = 2;

        public EditAssessmentPresenter Presenter
        {
            get { return this.DataContext as EditAssessmentPresenter; }
        }

        public string Text
        {
            get { return textBox.Text; }
            // Set the flag first: assigning Text raises TextChanged, which would otherwise search
            // for the new value and reopen the drop-down.
            set { insertText = true; textBox.Text = value; }
        }

        private void comboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Clearing the items in textBox_TextChanged also empties the selection and raises this
            // event with nothing selected; the null check skips that case.
            if (comboBox.SelectedItem != null)
            {
                // Setting textBox.Text below would start a search on the chosen name; the flag
                // makes textBox_TextChanged ignore that one change.
                insertText = true;
                ComboBoxItem cbi = (ComboBoxItem)comboBox.SelectedItem;
                Contact contact = (Contact)cbi.Tag;
                textBox.Text = cbi.Content.ToString();
                Presenter.Assessment.FirstName = contact.FirstName;
                Presenter.Assessment.LastName = contact.LastName;
                // The same "Last, First" form as the side bar's Schedule.
                Presenter.Assessment.FullName = contact.LastName + ", " + contact.FirstName;
                Presenter.Assessment.PatientId = contact.Id;
            }
        }

        private void textBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (insertText == true)
            {
                insertText = false;
                return;
            }

            comboBox.Items.Clear();
            if (textBox.Text.Length >= searchThreshold)
            {
                // A new repository each time, so every qualifying keystroke reads all contacts
                // afresh.
                foreach (Contact entry in new ContactRepository().FindAll())
                {
                    foreach (string keyword in entry.KeywordStrings)
                    {
                        // Case-insensitive prefix match: "sm" matches the keyword "Smith" but not
                        // "Goldsmith".
                        if (keyword.StartsWith(textBox.Text, StringComparison.OrdinalIgnoreCase))
                        {
                            ComboBoxItem cbi = new ComboBoxItem();
                            cbi.Tag = entry;
                            cbi.Content = entry.ToString();
                            comboBox.Items.Add(cbi);
                            // Each patient appears at most once.
                            break;
                        }
                    }
                }
            }
            // Opens the list only when something matched; with no matches it closes it.
            comboBox.IsDropDownOpen = comboBox.HasItems;
        }

        public AutoCompleteTextBox()
        {
            controls = new VisualCollection(this);
            InitializeComponent();

            comboBox = new ComboBox();
            comboBox.IsSynchronizedWithCurrentItem = true;
            comboBox.IsTabStop = false;
            comboBox.SelectionChanged += comboBox_SelectionChanged;

            textBox = new TextBox();
            textBox.TextChanged += textBox_TextChanged;
            textBox.VerticalContentAlignment = VerticalAlignment.Center;

            controls.Add(comboBox);
            controls.Add(textBox);
        }

        #region Overrides

        protected override System.Windows.Size ArrangeOverride(System.Windows.Size arrangeSize)
        {
            // Both children get the full area, so they overlap exactly.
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
        #endregion
    }
}
