using UnityEngine;

/// <summary>
/// What NotificationCenter hands an observer whose method takes one argument.
/// </summary>
public class Notification
{
    public Component sender;
    public string name;

    public Notification(Component _sender, string _name)
    {
        sender = _sender;
        name = _name;
    }
}
