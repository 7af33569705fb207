/*
 * Backs the tab that lists all insurance companies. It reads the collection held by the
 * application presenter, and it hands open and close requests back to that presenter. The base
 * receives the name of the TabHeader property.
 */
using System.Collections.ObjectModel;
using PIMdeV5.dalnetor.Model;
using PIMdeV5.dalnetor.Views;

namespace PIMdeV5.dalnetor.Presenters
{
    public class InsuranceCompanyListPresenter : PresenterBase<InsuranceCompanyListView>
    {
        private readonly ApplicationPresenter _applicationPresenter;

        // Constructor
        public InsuranceCompanyListPresenter(ApplicationPresenter applicationPresenter, InsuranceCompanyListView view)
            : base(view, "TabHeader")
        {
            _applicationPresenter = applicationPresenter;
        }

        // Properties
        public ObservableCollection<InsuranceCompany> AllInsuranceCompanies
        {
            get { return _applicationPresenter.CurrentInsuranceCompanies; }
        }

        public string TabHeader
        {
            get { return "All Insurance Companies"; }
        }

        // Methods

        /// <summary>
        /// Closes this presenter
        /// </summary>
        public void Close()
        {
            _applicationPresenter.CloseTab(this);
        }

        /// <summary>
        /// Delegates opening an insurance company to the application presenter.
        /// </summary>
        public void OpenInsuranceCompany(InsuranceCompany item)
        {
            _applicationPresenter.OpenInsuranceCompany(item);
        }

        /// <summary>
        /// Any two instances of this type count as equal. ContactShell compares tabs with Equals,
        /// so a new list presenter reuses and re-fronts an existing list tab instead of adding
        /// another.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj != null && GetType() == obj.GetType();
        }
    }
}
