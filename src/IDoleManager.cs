/*
 * Dole contract: setDoleInfo supplies times and money, ShouldShowDole reports whether it applies,
 * and show displays it.
 */
using UnityEngine;

public interface IDoleManager
{
    void show();
    bool ShouldShowDole { get; }
    void setDoleInfo(uint times, uint money);
}
