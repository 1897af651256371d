/*
 * Default roaming state: it walks the node route, detours to worthwhile item boxes, occasionally
 * drops a mine, and switches to AttackCharacter as soon as an enemy is in view.
 */
using UnityEngine;

public class StateWandering : StateMachine {

    protected override void Execute() {

        // ターゲットがいたら攻撃モードへ.
        if (_AI._searchView.GetFoundObject(SearchType.Enemy)) {
            // Returning here skips movement this turn; the new state acts on its first active
            // frame.
            ChangeState(AIState.AttackCharacter);
            return;
        }

        FindItemBox();

		if (_character.IsEquipSmash () && _character.IsCanUseEquipSmash () && IsUseSmashItem()) {
			UseSmashItem ();
			return;
		} else {
			if (!_isRandomMove) {
				Move ();
			} else {
				MoveRandom ();
			}
		}
    }

    protected override void Move() {
        
        if (IsGoItemBox()) {
            SetForceToTarget(_foundItemBox.transform.position, _AI.GetWalkSpeed());
        } else {
            SetForceToTarget(_AI.GetNextNodePosition(), _AI.GetWalkSpeed());
        }
    }

    protected override bool IsUseSmashItem() {
        if (_character.IsEquipSmash() && _character.IsCanUseEquipSmash()) {
            switch (_character.GetEquipSmashType()) {
            case SmashType.Mine:
                // One chance in fifty per Execute; other item types are not used while wandering.
                if (Random.Range(0, 50) == 0)
                    return true;
                break;
            }
        }

        return false;
    }
}
