// Stand-ins for the leyak's two chase scripts, which come from the A* Pathfinding Project, an outside
// Unity package that no registry serves. DayNightClock.Change only switches their enabled, so each
// is an empty MonoBehaviour: no path is found and nothing chases.
using UnityEngine;

/// <summary>Stand-in for the A* Pathfinding Project's AstarAI, on while the fog is white.</summary>
public class AstarAI : MonoBehaviour
{
}

/// <summary>Stand-in for AstarAI2, the second A* chase script, on while the fog is black.</summary>
public class AstarAI2 : MonoBehaviour
{
}
