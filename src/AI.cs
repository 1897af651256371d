/*
 * Per-character AI component that runs one state component at a time, derives tuning numbers from
 * its performance level, and walks a graph of nodes. ChangeState destroys the previous
 * StateMachine and adds a new one. That state then calls back here for speeds, intervals and node
 * positions each time it acts. Touching the node currently targeted advances the route, either at
 * random or toward the current enemy, while collisions only raise the random-move flag on the
 * active state. The smash cooldown timer lives here rather than in the state, so it carries over
 * when states are swapped.
 */
using UnityEngine;

public class AI : MonoBehaviour {

    /// <summary>
    /// Active state component; it is replaced on every state change, so other code should not hold
    /// on to it.
    /// </summary>
    public StateMachine _stateMachine;
    public SearchView _searchView;

    protected GameObject _characterObj;
    protected Character _character;

    /// <summary>
    /// _state is the state the current _stateMachine was created for; ChangeState compares against
    /// it to skip switching to the same state.
    /// </summary>
    public AIState       _state;
    public AIState       _defaultState;
    public AIPerformance _performance;
    public AIPersonality _personality;

    /// <summary>
    /// Seconds since the last smash use. The active StateMachine advances it while the character is
    /// not using a smash, and it is reset to zero when an item or skill is used.
    /// </summary>
    public float         _useSmashTimer;


    /// <summary>
    /// _nowNode is the node last reached and _nextNode the one being walked toward; both stay null
    /// until InitNode finds a node in the search view.
    /// </summary>
    protected Node       _nowNode;
    protected Node       _nextNode;

    private void Awake() {
        // Set in Awake, before Start runs, so a SetDefaultState call made in between still decides
        // the first state.
        _defaultState = AIState.Wandering;
    }

    private void Start() {
        ResetState();
    }

    // ノードに侵入したら進路の更新.
    private void OnTriggerEnter(Collider other) {

        switch (other.gameObject.tag) {
        case "Node":
            Node node = other.gameObject.GetComponent<Node>();

            // Only contact with the node currently headed for advances the route; passing through
            // any other node is ignored.
            if (node && node == _nextNode) {
                // While attacking with a held target the route bends toward that target; with no
                // target it falls back to a random step.
                if (_state == AIState.AttackCharacter) {
                    GameObject enemyObj = _stateMachine.GetNowTarget();
                    if (enemyObj) {
                        UpdateNodeShortOfEnemy(enemyObj.transform.position);
                    } else {
                        UpdateNode();
                    }
                } else {
                    UpdateNode();
                }
            }
            break;

        }
    }

    // 当たったらランダム移動へ.
    private void OnCollisionEnter(Collision collision) {

        // Hitting an obstacle, or a character that is not an enemy, raises the random-move flag,
        // so the state's next Execute takes one random step instead of its usual move.
        switch(collision.gameObject.tag) {
        case "Obstacle":
        case "ObstacleHold":
            _stateMachine.SetRandomMove();
            break;
        case "Character":
            if (!_character.IsEnemy(collision.gameObject)) {
                _stateMachine.SetRandomMove();
            }
            break;

        }
    }
        
    /// <summary>
    /// キャラクタGameObjectをセット
    /// </summary>
    public void SetCharacterObj(GameObject go) {
        if (go) {
            _characterObj = go;
            _character    = go.GetComponent<Character>();
        }
    }

    /// <summary>
    /// 初期ステートをセット
    /// </summary>
    public void SetDefaultState(AIState state) {
        _defaultState = state;
    }

    /// <summary>
    /// 補正に合わせて検索範囲調整
    /// </summary>
    public void SetSearchViewSize(float size) {
        // Maps the performance level to a sense radius and divides by size to get the view's
        // uniform scale; for example Level3 gives 7.5, and a size of 2.5 gives a scale of 3.
        // Unlisted levels return without touching the scale.
        if (_searchView) {
            float senseSize = 0;
            switch (_performance) {
            case AIPerformance.Level5: senseSize = 8.5f; break;
            case AIPerformance.Level4: senseSize = 8.0f; break;
            case AIPerformance.Level3: senseSize = 7.5f; break;
            case AIPerformance.Level2: senseSize = 7.0f; break;
            case AIPerformance.Level1: senseSize = 6.5f; break;
            default: return;
            }

            _searchView.transform.localScale = new Vector3(1, 1, 1) * (senseSize / size);
        }
    }

    /// <summary>
    /// 更新感覚の取得
    /// </summary>
    public float GetUpdateInterval() {

        // Seconds between Execute calls; higher levels react faster. Any level not listed gets 0,
        // which lets OnUpdate run Execute on every active frame.
        switch(_performance) {
        case AIPerformance.Level5: return 0.4f;
        case AIPerformance.Level4: return 0.55f;
        case AIPerformance.Level3: return 0.7f;
        case AIPerformance.Level2: return 0.85f;
        case AIPerformance.Level1: return 1.0f;
        }
        return 0;
    }

    /// <summary>
    /// スマッシュ使用感覚の取得
    /// </summary>
    public float GetUseSmashInterval() {

        // When GetEdition reports Edition.Suv the cooldowns span 2 to 4 seconds; otherwise they
        // run from 2 to 10, so the low levels use smashes far less often.
        if (Gm.ctrl.GetEdition() == Edition.Suv) {
            switch (_performance) {
            case AIPerformance.Level5: return 2.0f;
            case AIPerformance.Level4: return 2.5f;
            case AIPerformance.Level3: return 3.0f;
            case AIPerformance.Level2: return 3.5f;
            case AIPerformance.Level1: return 4.0f;
            default: return 0;
            }
        }
            
        switch (_performance) {
        case AIPerformance.Level5: return 2.0f;
        case AIPerformance.Level4: return 3.0f;
        case AIPerformance.Level3: return 5.0f;
        case AIPerformance.Level2: return 7.0f;
        case AIPerformance.Level1: return 10.0f;
        }
        return 0;
    }

    /// <summary>
    /// 対象を見るか?
    /// </summary>
    public bool IsLookTarget() {

        // Chance of aiming exactly: Level5 always, Level4 two in three, Level3 one in two, Level2
        // one in three, Level1 never.
        switch (_performance) {
        case AIPerformance.Level5:
            return true;
        case AIPerformance.Level4:
            if (Random.Range(0, 3) != 0) {
                return true;
            }
            break;
        case AIPerformance.Level3:
            if (Random.Range(0, 2) == 0) {
                return true;
            }
            break;
        case AIPerformance.Level2:
            if (Random.Range(0, 3) == 0) {
                return true;
            }
            break;
        case AIPerformance.Level1:
            return false;
        }
        return false;
    }

    /// <summary>
    /// 歩く速さの取得
    /// </summary>
    public float GetWalkSpeed() {
        float basicSpeed = 0;
        float randomSpeed = 0;

        // Lower levels get the higher base speed here: 0.175 at Level5 up to 0.3 at Level1.
        switch (_performance) {
        case AIPerformance.Level5: basicSpeed = 0.175f; break;
        case AIPerformance.Level4: basicSpeed = 0.225f; break;
        case AIPerformance.Level3: basicSpeed = 0.25f; break;
        case AIPerformance.Level2: basicSpeed = 0.275f; break;
        case AIPerformance.Level1: basicSpeed = 0.3f; break;
        }

        // Random.Range with ints excludes the upper bound, so the bonus is 0 to 9 steps of 0.005,
        // i.e. 0 to 0.045; Level1 therefore yields 0.3 to 0.345.
        randomSpeed = Random.Range(0, 10) * 0.005f;

        return basicSpeed + randomSpeed;
    }

    /// <summary>
    /// 走る速さの取得
    /// </summary>
    public float GetDashSpeed() {
        // Draws a fresh random walk speed on each call, so for Level1 the dash lies between 0.75
        // and 0.8625.
        return GetWalkSpeed() * 2.5f;
    }

    /// <summary>
    /// 状態をリセット
    /// </summary>
    public void ResetState() {
        ChangeState(_defaultState);
    }

    /// <summary>
    /// 状態の変更
    /// </summary>
    public void ChangeState(AIState state) {

        // Asking for the current state does nothing, which keeps the running component and its
        // timers intact.
        if (state != _state) {
            if (_stateMachine) {
                // Exit destroys the old component, and Unity defers that to the end of the frame,
                // so the old state can still finish the call that requested the change.
                _stateMachine.Exit();
            }

            StateMachine sm = null;
            switch (state) {
            case AIState.Stop             : sm = gameObject.AddComponent<StateStop>();             break;
            case AIState.Wandering        : sm = gameObject.AddComponent<StateWandering>();        break;
            case AIState.AttackCharacter  : sm = gameObject.AddComponent<StateAttackCharacter>();  break;
            case AIState.EscapeDengerArea : sm = gameObject.AddComponent<StateEscapeDengerArea>(); break;
            default:
                return;

            }
            _state        = state;
            _stateMachine = sm;
            // Enter runs right after AddComponent and before the new component's Start. Start
            // relies on _AI already being set so that it can read the update interval.
            _stateMachine.Enter(this, _characterObj);
        }
    }
    /// <summary>
    /// 現在の状態の取得
    /// </summary>
    public AIState GetState() {
        return _state;
    }

    /// <summary>
    /// 行動のパフォーマンスを決める
    /// </summary>
    public void SetPerformance(AIPerformance performance) {
        _performance = performance;
    }

    /// <summary>
    /// 性格を決める
    /// </summary>
    public void SetPersonality(CharacterType type) {

        // Character types not listed, including Penguin, Seal and Turtle, fall through to Normal.
        switch(type) {
        case CharacterType.Eskimo:
        case CharacterType.Pirate:
            _personality = AIPersonality.Sly;
            break;

        case CharacterType.Wolf:
        case CharacterType.Zombie:
        case CharacterType.WhiteBear:
            _personality = AIPersonality.Strong;
            break;

        case CharacterType.Ghost:
            _personality = AIPersonality.Timid;
            break;

        case CharacterType.Penguin:
        case CharacterType.Seal:
        case CharacterType.Turtle:
        default:
            _personality = AIPersonality.Normal;
            break;

        }
    }

    /// <summary>
    /// ノードの初期化
    /// </summary>
    public void InitNode() {

        // Seeds the route only once. It takes the first node currently in the search view and
        // picks a random neighbour of it as the first target.
        if (!_nowNode) {
            GameObject obj = _searchView.GetFoundObject(SearchType.Node);

            if (obj) {
                _nowNode  = obj.GetComponent<Node>();
                _nextNode = _nowNode.GetRandomNode();
            }
        }
    }

    /// <summary>
    /// ノードの更新 (敵に近づくようにする)
    /// </summary>
    public void UpdateNodeShortOfEnemy(Vector3 enemyPosition) {

        // Without a seeded route nothing changes; InitNode must have found a node first.
        if (_nowNode && _nextNode) {
            Node nextNode = null;
            Node findNode = null;

            // Keeps the neighbour of the node just reached that has the smallest squared distance
            // to the enemy; ties keep the earlier index. The node just left is a candidate too, so
            // the route may turn back toward the enemy. If every neighbour is null, _nextNode
            // becomes null and GetNextNodePosition falls back to the current node.
            for (int i = 0; i < _nextNode.GetGraphNum(); ++i) {
                findNode = _nextNode.GetNode(i);
                if (!findNode) continue;

                if (nextNode) {
                    
                    Vector3 targetPosFind = findNode.transform.position - enemyPosition;
                    Vector3 targetPosNext = nextNode.transform.position - enemyPosition;

                    if (targetPosFind.sqrMagnitude < targetPosNext.sqrMagnitude) {
                        nextNode = findNode;
                    }
                    
                } else {
                    nextNode = findNode;
                }
            }
            _nowNode  = _nextNode;
            _nextNode = nextNode;
        }
    }

    /// <summary>
    /// ノードの更新
    /// </summary>
    public void UpdateNode() {

        if (_nowNode && _nextNode) {
            Node nextNode = null;

            // ランダムにノードを更新.
            if (_nextNode.GetGraphNum() > 1) {
                // With more than one neighbour, redraw until the result is not the node just
                // left.
                do  {
                    nextNode = _nextNode.GetRandomNode();

                } while (nextNode == _nowNode);
            } else {
                // With one neighbour or fewer the draw is taken as is, so a dead end can lead
                // straight back to the node just left.
                nextNode = _nextNode.GetRandomNode();
            }
            _nowNode  = _nextNode;
            _nextNode = nextNode;
        }
    }

    /// <summary>
    /// 次に通るノードの位置を返す
    /// </summary>
    public Vector3 GetNextNodePosition() {
        
        // Seeds the route lazily on first use; if no node is in view yet, this falls through to
        // GetNowNodePosition.
        if (!_nowNode) {
            InitNode();
        }
        if (_nextNode) {
            return _nextNode.transform.position;
        }

        return GetNowNodePosition();
    }

    /// <summary>
    /// 現在のノードの位置を返す
    /// </summary>
    public Vector3 GetNowNodePosition() {
        
        if (!_nowNode) {
            InitNode();
        }
        if (_nowNode) {
            return _nowNode.transform.position;
        }

        // The origin is returned when no node has been found, so a caller steering toward it heads
        // for the world origin.
        return Vector3.zero;
    }

}
