/*
 * Connects the password editor to the save service. Load copies the service's current password
 * into PasswordModel. Save copies the edited value back, asks for confirmation, and only then
 * saves and passes the result to OnSave.
 */
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Password;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.TournamentSummaryInfo;

internal class ChangeTournamentPasswordViewModel : AsyncSaveViewModel, ILoadViewModel
{
    private readonly ChangeTournamentPasswordService service;
    private readonly PasswordDialogService dialogService;
    public ChangeTournamentPasswordViewModel(ChangeTournamentPasswordService service, PasswordDialogService dialogService, PasswordService passwordService)
    {
        this.service = service;
        this.dialogService = dialogService;
        PasswordModel = new PasswordEditViewModel(passwordService, true);
    }

    public PasswordEditViewModel PasswordModel { get; }
    
    public void Load()
    {
        PasswordModel.Password = service.Password;
    }

    protected override async Task Save()
    {
        service.Password = PasswordModel.Password;
        // The edited password is copied into the service before this check. If the user declines,
        // the method returns without saving and OnSave is not called, yet the service keeps the
        // edited value.
        if (!dialogService.AskConfirmation()) return;
        OnSave(await service.Save());
    }
}
