/// <summary>
/// Delegate type for callbacks that receive a sender and System.EventArgs.
/// </summary>
public delegate void AdCompletionEventHandler(object sender, System.EventArgs e);
