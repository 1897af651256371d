/*
 * State used while the character stands in a danger zone: it dashes to its current route node and
 * may use a suitable smash item on the way, without waiting for the smash cooldown. On leaving the
 * zone it switches to attacking or wandering.
 */
using UnityEngine;

public class StateEscapeDengerArea : StateMachine {
    protected override bool checkStayDengerZone() {
        
        if (!IsStayDengerZone()) {
            if (_AI._searchView.GetFoundObject(SearchType.Enemy)) {
                ChangeState(AIState.AttackCharacter);

            } else {
                ChangeState(AIState.Wandering);
            }
            // Returning true makes OnUpdate skip this frame's timers and Execute, since a new
            // state has just been requested.
            return true;
        }
        return false;
    }

    protected override void Execute() {
        
        if (_character.IsEquipSmash() 
            && _character.IsCanUseEquipSmash()
			&& IsUseSmashItem()) {
            
            UseSmashItem();

        } else {
            Move();
        }
    }

    protected override void Move() {
        SetForceToTarget(_AI.GetNowNodePosition(), _AI.GetDashSpeed());
    }

    protected override bool IsUseSmashItem() {
        switch (_character.GetEquipSmashType()) {
        case SmashType.Mine:
            if (Random.Range(0, 50) == 0) {
                return true;
            }
            break;

        case SmashType.Wing:
        case SmashType.Drill :
            // Wing and Drill always fire, after turning toward the current node, which is the same
            // point Move heads for.
            _characterObj.transform.LookAt(_AI.GetNowNodePosition());
            return true;

        case SmashType.Hammer:
        case SmashType.Tornado:
            if (Random.Range(0, 5) == 0) {
                return true;
            }
            break;

        case SmashType.Bomber:
        case SmashType.Ice:
        case SmashType.Cannon:
        case SmashType.Bat:
        case SmashType.Glove:
            break;
        }
        return false;
    }
}
