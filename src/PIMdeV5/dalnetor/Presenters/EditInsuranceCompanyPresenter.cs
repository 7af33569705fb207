/*
 * Runs the tab that edits one insurance company. It holds the company being edited and passes
 * saving, deleting and closing to the application presenter. The view is used only to supply an
 * image path when asked.
 */
using PIMdeV5.dalnetor.Model;
using PIMdeV5.dalnetor.Views;
using System;

namespace PIMdeV5.dalnetor.Presenters
{
    public class EditInsuranceCompanyPresenter : PresenterBase<EditInsuranceCompanyView>
    {
        private readonly ApplicationPresenter _applicationPresenter;
        private readonly InsuranceCompany _insuranceCompany;

        public EditInsuranceCompanyPresenter(ApplicationPresenter applicationPresenter,
            EditInsuranceCompanyView view, InsuranceCompany insuranceCompany)
            :base(view, "InsuranceCompany.LookupName")
        {
            this._applicationPresenter = applicationPresenter;
            this._insuranceCompany = insuranceCompany;
        }

        public InsuranceCompany InsuranceCompany { get { return this._insuranceCompany; } }

        /// <summary>
        /// A null or empty answer from the view leaves ImagePath unchanged.
        /// </summary>
        public void SelectImage()
        {
            var path = this.View.AskUserForImagePath();
            if (!String.IsNullOrEmpty(path))
            {
                this.InsuranceCompany.ImagePath = path;
            }
        }

        public void Save()
        {
            this._applicationPresenter.SaveInsuranceCompany(this.InsuranceCompany);
        }

        /// <summary>
        /// Closes this tab first, then asks the application presenter to delete the company.
        /// </summary>
        public void Delete()
        {
            this._applicationPresenter.CloseTab<EditInsuranceCompanyView>(this);
            this._applicationPresenter.DeleteInsuranceCompany(this.InsuranceCompany);
        }

        public void Close()
        {
            this._applicationPresenter.CloseTab<EditInsuranceCompanyView>(this);
        }

        /// <summary>
        /// Two presenters count as equal when their companies are equal, whatever their views.
        /// </summary>
        public override bool Equals(object obj)
        {
            var presenter = obj as EditInsuranceCompanyPresenter;
            return presenter != null && presenter.InsuranceCompany.Equals(this.InsuranceCompany);
        }
    }
}
