using UnityEngine;

/// <summary>
/// Enabled by Phase2EnemyScript once a reinforcement has run to its position: it stops, crouches and fires
/// at the player, as EnemyFireOnPlayer does.
/// </summary>
public class RunAndStopLevel1 : EnemyFireOnPlayer {
}
