/// <summary>
/// Callback receiving a U3DTypeEvent.
/// </summary>
public delegate void U3DTypeEventDelegate(U3DTypeEvent evt);
