using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.Validation
{
  /// <summary>
  /// Validation errors container
  /// </summary>
  public class ValidationErrors : BaseViewModel
  {
    /// <summary>
    /// Takes a non-empty list of errors. Null throws ArgumentNullException and an empty list throws
    /// TorsatraException.
    /// </summary>
    public ValidationErrors(IReadOnlyList<ValidationError> errors)
    {
      if (errors == null)
      {
        throw new ArgumentNullException(nameof(errors));
      }

      if (!errors.Any())
      {
        throw new General.TorsatraException("errors cant be empty");
      }

      // The container counts as a warning only when every entry is a warning. One Error among them
      // makes the whole set an Error.
      ErrorType = errors.All(error => error.ErrorType == ErrorType.Warning) ? ErrorType.Warning : ErrorType.Error;
      // The list is copied, so later changes to the caller's list do not show up here.
      Errors = new ObservableCollection<ValidationError>(errors);
    }

    /// <summary>
    /// Error type (warning)
    /// </summary>
    public ErrorType ErrorType { get; }

    /// <summary>
    /// Collection of validation error
    /// </summary>
    public ObservableCollection<ValidationError> Errors { get; }
  }
}
