namespace ProjectSally.View
{
    // The result of a Yes/No question with a check box, as DialogView.xaml.cs (a screen that comes
    // later) declares it; that copy is built once the screen comes in, and this file leaves.
    /// <summary>
    /// Ret is true for Yes, false for No or any other close; IsChecked reflects the optional
    /// checkbox.
    /// </summary>
    public class DialogViewResult
    {
        public bool Ret { get; set; } = false;
        public bool IsChecked { get; set; } = false;

        public DialogViewResult() { }
    }
}
