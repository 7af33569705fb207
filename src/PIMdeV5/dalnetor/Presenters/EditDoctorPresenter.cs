/*
 * Backs one doctor tab, the doctor counterpart of the contact editor. The tab title follows
 * Doctor.LookupName, and save, delete and close go through the application presenter.
 */
using PIMdeV5.dalnetor.Model;
using PIMdeV5.dalnetor.Views;
using System;

namespace PIMdeV5.dalnetor.Presenters
{
    public class EditDoctorPresenter : PresenterBase<EditDoctorView>
    {
        private readonly ApplicationPresenter _applicationPresenter;
        private readonly Doctor _doctor;

        public EditDoctorPresenter(ApplicationPresenter applicationPresenter,
            EditDoctorView view, Doctor doctor)
            : base(view, "Doctor.LookupName")
        {
            this._applicationPresenter = applicationPresenter;
            this._doctor = doctor;
        }

        public Doctor Doctor { get { return this._doctor; } }

        public void SelectImage()
        {
            // A cancelled picker gives an empty path, which keeps the current picture.
            var path = this.View.AskUserForImagePath();
            if (!String.IsNullOrEmpty(path))
            {
                this.Doctor.ImagePath = path;
            }
        }

        public void Save()
        {
            this._applicationPresenter.SaveDoctor(this.Doctor);
        }

        public void Delete()
        {
            // T is given explicitly as EditDoctorView, the same T this presenter was built with.
            // The tab closes before DeleteDoctor drops the doctor from CurrentDoctors and the
            // repository.
            this._applicationPresenter.CloseTab<EditDoctorView>(this);
            this._applicationPresenter.DeleteDoctor(this.Doctor);
        }

        public void Close()
        {
            this._applicationPresenter.CloseTab<EditDoctorView>(this);
        }

        public override bool Equals(object obj)
        {
            var presenter = obj as EditDoctorPresenter;
            // Equal when the doctors are equal by Doctor.Equals, matching how EditContactPresenter
            // compares contacts.
            return presenter != null && presenter.Doctor.Equals(this.Doctor);
        }
    }
}
