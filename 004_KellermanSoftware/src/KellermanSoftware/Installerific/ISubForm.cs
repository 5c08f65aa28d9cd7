/*
 * Contract for sub-forms that copy values between their controls and a shared ProjectInfo, in both
 * directions.
 */
using Installerific.Logic.Entities;
using System;

namespace KellermanSoftware.Installerific
{
    public interface ISubForm
    {
        bool IsLoading { get; set; }
        void FillFormFromInfo(ProjectInfo info);
        void FillInfoFromForm(ProjectInfo info);
        void FillInfo_Change(object sender, EventArgs e);
    }
}
