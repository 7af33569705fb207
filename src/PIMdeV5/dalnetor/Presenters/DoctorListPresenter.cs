/*
 * Presents the all-doctors tab: its list is read from the application presenter's CurrentDoctors
 * on every access, and closing or opening a doctor is forwarded to that presenter. Equality
 * depends only on runtime type, so any two presenters of exactly this class compare equal.
 */
namespace PIMdeV5.dalnetor.Presenters {
    using System.Collections.ObjectModel;

    using System.IO.IsolatedStorage;

    using PIMdeV5.dalnetor.Model;
    using PIMdeV5.dalnetor.Views;

    using PIMdeV5.dalnetor.Presenters;

    public class DoctorListPresenter : PresenterBase<DoctorListView> {

        private readonly ApplicationPresenter _applicationPresenter;

        public DoctorListPresenter(ApplicationPresenter applicationPresenter, DoctorListView view)
            : base(view, "TabHeader") {
            this._applicationPresenter = applicationPresenter;
        }

        public ObservableCollection<Doctor> AllDoctors {
            get {
                return this._applicationPresenter.CurrentDoctors;
            }
        }

        public string TabHeader {
            get {
                return "All Doctors";
            }
        }

        public void Close() {
            this._applicationPresenter.CloseTab<DoctorListView>(this);
        }

        public void OpenDoctor(Doctor item) {
            this._applicationPresenter.OpenDoctor(item);
        }

        public override bool Equals(object obj) {
            DoctorListPresenter p = obj as DoctorListPresenter;
            // The view and application presenter are not compared, and a subclass instance never
            // equals a plain DoctorListPresenter.
            return p != null && p.GetType() == this.GetType();
        }
    }
}
