using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.Tokens
{
  /// <summary>
  /// Represents <see cref="TokensControl"/> view model.
  /// </summary>
  public class TokenViewModel : BaseViewModel
  {
    private IReadOnlyList<string> selectedTags;

    /// <summary>
    /// Creates <see cref="TokenViewModel"/>.
    /// </summary>
    public TokenViewModel()
    {
      Tags = new ObservableCollection<string>();
    }

    /// <summary>
    /// Represents tokens.
    /// </summary>
    public ObservableCollection<string> Tags { get; }

    /// <summary>
    /// Represents selected tokens.
    /// </summary>
    public IReadOnlyList<string> SelectedTags
    {
      get => selectedTags;
      set
      {
        // ValueChanged fires only when the stored list actually changes, so setting the same list
        // again raises nothing.
        if (SetPropertyValue(ref selectedTags, value))
        {
          ValueChanged?.Invoke(value);
        }
      }
    }

    public void SetTags(IReadOnlyList<string> tags)
    {
      // Existing tags are always cleared, so passing null leaves the list empty rather than
      // unchanged.
      Tags.Clear();
      if (tags == null)
      {
        return;
      }

      foreach (string tag in tags)
      {
        Tags.Add(tag);
      }
    }

    /// <summary>
    /// Fires when <see cref="SelectedTags"/> has been changed. 
    /// </summary>
    public event Action<IReadOnlyList<string>> ValueChanged;
  }
}
