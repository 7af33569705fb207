/*
 * Hosts the main contact window. Each constructor builds the UI and sets an ApplicationPresenter
 * over a fresh ContactRepository as the DataContext; the second constructor also keeps the add-in
 * that opened the window. AddTab and RemoveTab find tabs by calling Equals on each tab's stored
 * presenter, so each presenter type decides when a request reuses an existing tab.
 */
using PIMdeV5.dalnetor.Presenters;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using PIMdeV5.dalnetor.Model.Repository;

namespace PIMdeV5.dalnetor.Views
{
    public partial class ContactShell : Window
    {
        private DalneTor.PIM.PIMdeV5AddIn parent;

        public ContactShell()
        {
            InitializeComponent();
            DataContext = new ApplicationPresenter(this, new ContactRepository());
        }

        public ContactShell(DalneTor.PIM.PIMdeV5AddIn _parent)
        {
            InitializeComponent();
            DataContext = new ApplicationPresenter(this, new ContactRepository());
            parent = _parent;
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // Only a window opened from the add-in, whose apptItem or contactItem is set, removes
            // the add-in's events and empties its tabs. Closing is never cancelled here.
            if (parent != null)
            {
                if (parent.apptItem != null || parent.contactItem != null)
                {
                    parent.removeEvents();
                    tabs.Items.Clear();
                }
            }
        }

        /// <summary>
        /// Adds a tab to the shell (UI)
        /// </summary>
        public void AddTab<T>(PresenterBase<T> presenter)
        {
            TabItem ti = null;

            for (int i = 0; i < tabs.Items.Count; i++)
            {
                var t = (TabItem)tabs.Items[i];

                // Calls the stored presenter's Equals. An InsuranceCompanyListPresenter, for
                // instance, matches any instance of its own type.
                if (t.DataContext.Equals(presenter))
                {
                    tabs.Items.Remove(t);
                    ti = t;
                    break;
                }
            }

            // For a new tab, the header is bound through TabHeaderPath against the presenter set
            // as DataContext, so the title follows that property.
            if (ti == null)
            {

                ti = new TabItem();

                //Dynamically creates a binding for the title
                Binding b = new Binding(presenter.TabHeaderPath);
                ti.SetBinding(HeaderedContentControl.HeaderProperty, b);

                //Sets presenter as tab data context and view as tab content
                ti.DataContext = presenter;
                ti.Content = presenter.View;
            }

            //Add tab to App UI
            tabs.Items.Insert(0, ti);

            //Gain focus and select
            ti.Focus();
            ti.IsSelected = true;
        }

        /// <summary>
        /// Closes tabs (UI)
        /// </summary>
        public void RemoveTab<T>(PresenterBase<T> presenter)
        {
            // Only the first matching tab is removed. With no match, nothing changes.
            for (int i = 0; i < tabs.Items.Count; i++)
            {
                var t = (TabItem)tabs.Items[i];

                if (t.DataContext.Equals(presenter))
                {
                    tabs.Items.Remove(t);
                    break;
                }
            }
        }
    }
}
