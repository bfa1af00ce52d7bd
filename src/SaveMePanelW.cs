using eeGames.Widget;

/// <summary>
/// The save-me panel as a widget the WidgetManager pushes; SaveMePanel beside it does the work.
/// </summary>
public class SaveMePanelW : Widget
{
}
