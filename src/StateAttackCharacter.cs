/*
 * State that chases one enemy and decides when to use an equipped smash item or the character's
 * smash skill against it. Each Execute first keeps or replaces the target and records any visible
 * item box. Once the shared smash cooldown has run out, it tries the item before the skill, and a
 * use ends the turn. Otherwise it moves toward the target, or toward a box or the route when the
 * target is far. The decision methods turn the character toward its aim before returning true, so
 * the following use fires in that direction.
 */
using UnityEngine;

public class StateAttackCharacter : StateMachine {
    protected override void Execute() {

        if (!_nowTarget) {
            // A target is picked only when none is held; a held target is kept even if another
            // enemy comes closer.
            _nowTarget = _AI._searchView.GetFoundObject(SearchType.Enemy);

        } else {
            // 死亡していたら見失う.
            Character c = _nowTarget.GetComponent<Character>();
            if (!c.IsAlive()) {
                _nowTarget = null;
            }
        }

        FindItemBox();

        GameObject target = _nowTarget;
        if (target) {

            // Both checks wait for the cooldown shared on the AI. The item has priority, and it
            // also needs IsEnableGetItem to hold.
            if (IsExpireUseSmashTimer()) {
				if (_character.IsEnableGetItem () && _character.IsEquipSmash () && _character.IsCanUseEquipSmash () && IsUseSmashItem ()) {
					UseSmashItem ();
					return;
				}
				if (_character.IsCanUseSmashSkill () && IsUseSmashSkill ()) {
					UseSmashSkill ();
					return;
				}
			}
            if (!_isRandomMove) {
				Move();
            } else {
				MoveRandom();

            }
        } else {
            // AttackCharacter is already the current state, so AI.ChangeState leaves it running
            // and the next Execute takes the visible enemy as target. With no enemy in view the
            // character returns to wandering.
            if (_AI._searchView.GetFoundObject(SearchType.Enemy)) {
                ChangeState(AIState.AttackCharacter);

            } else {
                ChangeState(AIState.Wandering);
            }
        }
    }

    protected override void Move() {

        GameObject target = _nowTarget;
        if (target) {

            float distMag = GetTargetDistanceMagnitude(target);
            Vector3 targetPosition;
            float   speed;

            // One turn in three runs at dash speed.
            if (Random.Range(0, 3) == 0) {
				speed = _AI.GetDashSpeed();
            } else {
				speed = _AI.GetWalkSpeed();
            }

            // Distances here are squared. Above 20 (about 4.5 units) the character heads for an
            // item box worth taking, or else follows the node route, instead of going straight for
            // the target.
            if (distMag > TARGET_DISTANCE_MAG_MIDDLE) {
                if (IsGoItemBox()) {
                    targetPosition = _foundItemBox.transform.position;
                } else {
                    targetPosition = _AI.GetNextNodePosition();
                }
            } else {
                // Close in, nine turns in ten chase the target directly; the tenth dashes one step
                // along a random direction relative to the character's facing.
                if (Random.Range(0, 10) != 0) {
                    targetPosition = target.transform.position;
                } else {
                    targetPosition = _characterObj.transform.position + GetRandomDirection();
					speed = _AI.GetDashSpeed();
                }
            }
            SetForceToTarget(targetPosition, speed);
        }
    }

    // スマッシュアイテムを使用する判定.
    protected override bool IsUseSmashItem() {
        GameObject target = _nowTarget;
        if (target) {
            float distMag = GetTargetDistanceMagnitude(target);

            // Thresholds compare squared distances: SHORT 10, MIDDLE 20 and LONG 30 correspond to
            // about 3.2, 4.5 and 5.5 units.
            switch (_character.GetEquipSmashType()) {
            case SmashType.Mine:
                
                // Mines are dropped with a one in ten chance per check, regardless of distance.
                if (Random.Range(0, 10) == 0)
                    return true;
                break;

            case SmashType.Bomber:
            case SmashType.Ice:
                if (distMag > TARGET_DISTANCE_MAG_SHORT && distMag <= TARGET_DISTANCE_MAG_LONG) {
                    // Bomber and Ice turn only when exact aim is rolled, and then only roughly;
                    // otherwise they fire along the current facing.
                    if (_AI.IsLookTarget()) {
                        LookTargetFuzzy(target);
                    }
                    return true;
                }
                break;
            case SmashType.Cannon:
                if (distMag > TARGET_DISTANCE_MAG_SHORT && distMag <= TARGET_DISTANCE_MAG_LONG) {
                    if (_AI.IsLookTarget()) {
                        LookTarget(target);
                    } else {
                        LookTargetFuzzy(target);
                    }
                    return true;
                }
                break;

            case SmashType.Wing:
            case SmashType.Drill:
            case SmashType.Glove:
                if (distMag <= TARGET_DISTANCE_MAG_SHORT) {
                    if (_AI.IsLookTarget()) {
                        LookTarget(target);
                    } else {
                        LookTargetFuzzy(target);
                    }
                    return true;
                }
                break;

            // Bat, Hammer and Tornado fire without turning and depend on distance alone.
            case SmashType.Bat:
                if (distMag <= TARGET_DISTANCE_MAG_SHORT) {
                    return true;
                }
                break;
            case SmashType.Hammer:
            case SmashType.Tornado:
                if (distMag <= TARGET_DISTANCE_MAG_MIDDLE) {
                    return true;
                }
                break;
            }
        }

        return false;
    }

    // スマッシュスキルを使用する判定.
    protected override bool IsUseSmashSkill() {

        // Each skill type has its own range. Howling, Hug, FootStep and HeadSliding want the
        // target between the SHORT and LONG squared distances.
        switch (_character.GetSkillSmashType()) {
        case SmashType.Howling:
        case SmashType.Hug:
        case SmashType.FootStep:
        case SmashType.HeadSliding:
            if (_nowTarget) {
                float distMag = GetTargetDistanceMagnitude(_nowTarget);
                if (distMag > TARGET_DISTANCE_MAG_SHORT && distMag <= TARGET_DISTANCE_MAG_LONG) {
                    return true;
                }
            }
            break;

        case SmashType.Headbutt:
        case SmashType.Crow:
        case SmashType.Talon:
            if (_nowTarget) {
                float distMag = GetTargetDistanceMagnitude(_nowTarget);
                if (distMag <= TARGET_DISTANCE_MAG_SHORT) {
                    if (_AI.IsLookTarget()) {
                        LookTarget(_nowTarget);
                    } else {
                        LookTargetFuzzy(_nowTarget);
                    }
                    return true;
                }
            }
            break;

        case SmashType.Hold:
        case SmashType.Transparent:
            if (_nowTarget) {
                float distMag = GetTargetDistanceMagnitude(_nowTarget);
                if (distMag <= TARGET_DISTANCE_MAG_SHORT) {
                    return true;
                }
            }
            break;

        // Fish aims at the first living ally in view instead of the enemy, within the same band as
        // the ranged skills.
        case SmashType.Fish:
            GameObject obj = _AI._searchView.GetFoundObject(SearchType.Ally);
            if (obj) {
                float distMag = GetTargetDistanceMagnitude(obj);
                if (distMag > TARGET_DISTANCE_MAG_SHORT && distMag <= TARGET_DISTANCE_MAG_LONG) {
                    if (_AI.IsLookTarget()) {
                        LookTarget(obj);
                    } else {
                        LookTargetFuzzy(obj);
                    }
                    return true;
                }
            }
            break;
        }

        return false;
    }
}
