using System;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.Validation
{
  /// <summary>
  /// Validation error
  /// </summary>
  public class ValidationError : BaseViewModel
  {
    /// <summary>
    /// Creates validation error with error type 'Error'. Readonly flag is set to false
    /// </summary>
    public ValidationError(object error, bool isServerError = false) : this(ErrorType.Error, error, false, isServerError)
    {
    }

    /// <summary>
    /// Creates validation error
    /// </summary>
    public ValidationError(ErrorType errorType, object error, bool showReadonly = false, bool isServerError = false)
    {
      // The error type is stored as given, so a warning passed here stays a warning.
      ErrorType = errorType;
      // Error content is required: a null error throws here instead of showing an empty entry.
      Error = error ?? throw new ArgumentNullException(nameof(error));
      ShowReadonly = showReadonly;
      IsServerError = isServerError;
    }

    /// <summary>
    /// Error type
    /// </summary>
    public ErrorType ErrorType { get; }

    /// <summary>
    /// Error (required content)
    /// </summary>
    public object Error { get; }

    /// <summary>
    /// Determines  if the Error has to be shown in readonly mode or not
    /// </summary>
    public bool ShowReadonly { get; }

    /// <summary>
    /// IsServerError (in case error is coming from server side)
    /// </summary>
    public bool IsServerError { get; }
  }
}
