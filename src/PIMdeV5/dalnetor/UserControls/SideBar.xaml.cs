/*
 * Turns sidebar clicks into calls on the ApplicationPresenter held in the control's DataContext,
 * so the sidebar itself does little beyond routing. Buttons that create or list contacts, doctors
 * and insurance companies pass straight through. Buttons for one contact take that contact from
 * the clicked button's DataContext, and scheduling first builds an assessment for that contact.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using PIMdeV5.dalnetor.Presenters;
using PIMdeV5.dalnetor.Model;

namespace PIMdeV5.dalnetor.UserControls
{
    public partial class SideBar : UserControl
    {
        public SideBar()
        {
            InitializeComponent();
        }

        /// <summary>
        /// It is looked up on every access rather than cached, so it follows DataContext changes,
        /// and it is null when the DataContext is not an ApplicationPresenter.
        /// </summary>
        public ApplicationPresenter Presenter
        {
            get
            {
                return this.DataContext as ApplicationPresenter;
            }
        }

        void New_Click(object sender, RoutedEventArgs e)
        {
            Presenter.NewContact();
        }

        void ViewAll_Click(object sender, RoutedEventArgs e)
        {
            Presenter.DisplayAllContacts();
        }

        void NewDoctor_Click(object sender, RoutedEventArgs e)
        {
            Presenter.NewDoctor();
        }

        void ViewAllDoctors_Click(object sender, RoutedEventArgs e)
        {
            Presenter.DisplayAllDoctors();
        }

        void NewInsurance_Click(object sender, RoutedEventArgs e)
        {
            Presenter.NewInsuranceCompany();
        }

        void ViewAllInsurance_Click(object sender, RoutedEventArgs e)
        {
            Presenter.DisplayAllInsuranceCompanies();
        }

        void OpenContact_Click(object sender, RoutedEventArgs e)
        {
            // The contact comes from the DataContext of the Button that raised the click, so a
            // click raised by anything other than a Button is ignored.
            Button button = e.OriginalSource as Button;
            if (button != null)
            {
                Contact c = button.DataContext as Contact;
                Presenter.OpenContact(c);
            }
        }

        void OpenSchedule_Click(object sender, RoutedEventArgs e)
        {
            Button button = e.OriginalSource as Button;
            if (button != null)
            {
                Contact c = button.DataContext as Contact;
                Assessment assessment = new Assessment();
                assessment.LastName = c.LastName;
                assessment.FirstName = c.FirstName;
                // The full name is built last name first, joined by a comma and a space.
                assessment.FullName = c.LastName + ", " + c.FirstName;
                assessment.PatientId = c.Id;

                DateTime currentDate = DateTime.Now;
                assessment.Start = currentDate;
                // The slot starts at the current time and lasts 30 minutes, so a click at 10:00
                // books 10:00 to 10:30.
                assessment.End = currentDate.AddMinutes(30);

                Presenter.OpenAssessment(assessment);
            }
        }
    }
}
