/*
 * Wraps one Assessment for an editing tab and hands save, delete and close to the application
 * presenter, always passing this presenter's own assessment or itself. Two presenters are equal
 * when their assessments are equal, whichever views they hold.
 */
namespace PIMdeV5.dalnetor.Presenters {

    using PIMdeV5.dalnetor.Model;
    using PIMdeV5.dalnetor.Views;

    public class EditAssessmentPresenter : PresenterBase<EditAssessmentView> {

        private readonly ApplicationPresenter _applicationPresenter;
        private readonly Assessment _assessment;

        public EditAssessmentPresenter(ApplicationPresenter applicationPresenter, EditAssessmentView view, Assessment assessment)
           : base(view, "Assessment.LookupName") {
            this._applicationPresenter = applicationPresenter;
            this._assessment = assessment;
        }

        public Assessment Assessment {
            get { return this._assessment; }
        }

        public void SelectImage() {
        }


        public void Save() {
            this._applicationPresenter.SaveAssessment(this.Assessment);
        }

        public void Delete() {
            // The tab is closed before the assessment is deleted.
            this._applicationPresenter.CloseTab<EditAssessmentView>(this);
            this._applicationPresenter.DeleteAssessment(this.Assessment);
        }

        public void Close() {
            this._applicationPresenter.CloseTab<EditAssessmentView>(this);
        }

        public override bool Equals(object obj) {
            EditAssessmentPresenter p = obj as EditAssessmentPresenter;
            // Assessment.Equals is called on the other presenter's assessment, so that assessment
            // must be non-null when a matching presenter is passed in.
            return p != null && p.Assessment.Equals(this.Assessment);
        }
    }
}
