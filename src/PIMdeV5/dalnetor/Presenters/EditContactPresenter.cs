/*
 * Ties one contact to its edit view. The header path makes the tab title follow the contact's
 * LookupName, and every change of state is passed to the application presenter rather than done
 * here.
 */
namespace PIMdeV5.dalnetor.Presenters
{
    using System;
    using System.Collections.Generic;

    using PIMdeV5.dalnetor.Model;
    using PIMdeV5.dalnetor.Views;

    /// <summary>
    /// Backs one patient tab; save, delete, close and the patient's assessments go through the
    /// application presenter.
    /// </summary>
    public class EditContactPresenter : PresenterBase<EditContactView>
    {
        private readonly ApplicationPresenter _applicationPresenter;
        private readonly Contact _contact;

        public EditContactPresenter(ApplicationPresenter applicationPresenter, EditContactView view, Contact contact)
            : base(view, "Contact.LookupName")
        {
            _applicationPresenter = applicationPresenter;
            _contact = contact;
        }

        public Contact Contact
        {
            get { return _contact; }
        }

        public void SelectImage()
        {
            // A cancelled picker gives an empty path, which keeps the current picture.
            string path = View.AskUserForImagePath();
            if (!string.IsNullOrEmpty(path))
            {
                Contact.ImagePath = path;
            }
        }

        public void Save()
        {
            // SaveContact adds the contact to CurrentContacts on its first save, which is how a
            // contact made by NewContact joins the list.
            _applicationPresenter.SaveContact(Contact);
        }

        public void Delete()
        {
            _applicationPresenter.CloseTab(this);
            _applicationPresenter.DeleteContact(Contact);
        }

        public void Close()
        {
            _applicationPresenter.CloseTab(this);
        }

        /// <summary>
        /// Takes the id as an argument instead of reading it from Contact, so the caller picks
        /// which patient's assessments to fetch.
        /// </summary>
        public List<Assessment> FindAssessments(Guid contactId)
        {
            return _applicationPresenter.FindAssessments(contactId);
        }

        public void OpenSelectedAssessment(Assessment assessment)
        {
            _applicationPresenter.OpenAssessment(assessment);
        }

        public override bool Equals(object obj)
        {
            EditContactPresenter p = obj as EditContactPresenter;
            // Two presenters are equal when their contacts are equal by Contact.Equals, so a
            // second OpenContact on the same patient builds a presenter equal to the one already
            // open.
            return p != null && p.Contact.Equals(Contact);
        }
    }
}
