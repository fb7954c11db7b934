/*
 * A generic presenter runs a find-objects view as a small state machine, with results coming back
 * from the service. The constructor hooks the view's Find, Delete and EditValueChanged callbacks
 * and subscribes to the service's OnFound event. It then applies the initial button layout. Each
 * assignment to State stores the value and pushes that state's Allow flags and messages to the
 * view. Service results are acted on only while the presenter is still Finding, so a search
 * cancelled through Delete cannot overwrite the view.
 */
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Common
{
  internal abstract class FindObjectPresenter<T>
  {
    protected readonly IFindObjectView view;
    protected readonly IFindObjectService<T> service;
    private States state;

    private const string FORMAT_SEARCHING              = "Searching {0}...";
    /// <summary>
    /// Arguments are shown count, total count, then object type; for example, 20 of 57 fills {0}=20
    /// and {1}=57.
    /// </summary>
    private const string FORMAT_FOUND                  = "{0} out of {1} found {2} are shown.";
    private const string FORMAT_NO_FOUND               = "No {0} found";

    protected FindObjectPresenter(IFindObjectView view, IFindObjectService<T> service)
    {
      this.view = view;
      view.Find = Find;
      view.Delete = Delete;
      view.EditValueChanged = EditValueChanged;
      this.service = service;
      service.OnFound += OnFound;

      // Calls SetInitialState directly instead of assigning State; the state field already holds
      // its default, Initial, so the two agree.
      SetInitialState();
    }

    protected virtual void Find()
    {
      State = States.Finding;
    }

    protected virtual void Delete()
    {
      // Delete while Finding cancels back to EnterText so the text stays editable; from any other
      // state it resets to Initial, which also clears the mask.
      State = State == States.Finding ? States.EnterText : States.Initial;
    }

    protected virtual void EditValueChanged()
    {
      // Only the Error state changes here; every other state ignores edits.
      if (State == States.Error) //clear error as user try to correct previous entry
        State = States.EnterText;
    }

    protected virtual void OnFound(bool isLoaded, int total, IReadOnlyList<T> objects)
    {
      // Drops results that arrive after the user cancelled or left the Finding state.
      if (State != States.Finding)
        return;

      // The short-circuit means objects is never read when isLoaded is false, so an unloaded
      // result with a null list reaches the error branch without a fault.
      if (!isLoaded || objects.Count == 0)
      {
        State = States.Error;
        view.ShowError(string.Format(FORMAT_NO_FOUND, view.ObjectType));
        return;
      }

      SetResult(total, objects);
    }

    /// <summary>
    /// Generic over V so subclasses can show items of a type other than T.
    /// </summary>
    protected void SetResult<V>(int total, IReadOnlyList<V> objects)
    {
      State = States.Results;
      view.SetResult(objects);

      // For example, 20 shown of 57 total gives a footer message, while 57 of 57 leaves the footer
      // empty.
      bool trimmed     = objects.Count < total;
      view.ResultFooterInfo = trimmed ? string.Format(FORMAT_FOUND, objects.Count, total, view.ObjectType) : string.Empty;
    }

    /// <summary>
    /// The setter re-applies the view setup on every assignment, even when the value is unchanged.
    /// </summary>
    protected States State
    {
      get => state;
      set
      {
        state = value;
        switch (state)
        {
          case States.Initial:
            SetInitialState();
            break;
          case States.EnterText:
            SetEnterTextState();
            break;
          case States.Finding:
            SetFindingState();
            break;
          case States.Results:
            SetResultsState();
            break;
          case States.Error:
            SetErrorState();
            break;
          case States.Selected:
            SetSelectedState();
            break;
        }
      }
    }

    protected enum States
    {
      Initial,
      EnterText,
      Finding,
      Results,
      Error,
      Selected
    }

    private void SetInitialState()
    {
      view.AllowFind = true;
      view.AllowDelete = false;
      view.AllowView = false;
      view.AllowEdit = true;
      view.Mask = string.Empty;
    }

    private void SetEnterTextState()
    {
      view.AllowFind = true;
      view.AllowDelete = false;
      view.AllowView = false;
      view.AllowEdit = true;
      view.HideError();
    }

    private void SetFindingState()
    {
      view.AllowFind = false;
      view.AllowDelete = true;
      view.AllowView = false;
      view.AllowEdit = false;
      view.ShowInfo(string.Format(FORMAT_SEARCHING, view.ObjectType), true);
    }

    private void SetResultsState()
    {
      view.AllowFind = true;
      view.AllowDelete = false;
      view.AllowView = true;
      view.AllowEdit = true;
    }

    private void SetErrorState()
    {
      view.AllowFind = true;
      view.AllowDelete = false;
      view.AllowView = false;
      view.AllowEdit = true;
    }

    /// <summary>
    /// Selected is the only state whose layout subclasses can override, and nothing in this class
    /// enters it.
    /// </summary>
    protected virtual void SetSelectedState()
    {
      view.AllowFind = false;
      view.AllowDelete = true;
      view.AllowView = false;
      view.AllowEdit = false;
    }
  }
}
