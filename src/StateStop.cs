/*
 * Idle state: it neither moves nor uses smashes and ignores danger zones, though OnUpdate still
 * advances the smash cooldown.
 */
using UnityEngine;

public class StateStop : StateMachine {
    protected override void Execute() {

    }

    protected override void Move() {
        
    }

    protected override bool IsUseSmashItem() {
        return false;
    }

    protected override bool IsUseSmashSkill() {
        return false;
    }

    protected override bool checkStayDengerZone() {
        // 何もしない.
        return false;
    }
}
