/*
 * Base component for AI states. Update runs OnUpdate only while the game is in its title menu or a
 * battle is in progress. OnUpdate first lets the state react to a danger zone, then advances the
 * state's update timer and the shared smash cooldown, and calls Execute once per update interval.
 * Subclasses override Execute, Move and the smash decisions, and use the protected helpers here to
 * steer, aim and spend smashes. AI calls Enter right after adding the component, which sets _AI
 * and the character fields before Start and Update run.
 */
using UnityEngine;

public class StateMachine : MonoBehaviour {

    /// <summary>
    /// These are limits for the squared distances returned by GetTargetDistanceMagnitude, not plain
    /// distances.
    /// </summary>
    protected const float TARGET_DISTANCE_MAG_SHORT = 10f;
    protected const float TARGET_DISTANCE_MAG_MIDDLE = 20f;
    protected const float TARGET_DISTANCE_MAG_LONG = 30f;

    protected AI        _AI;
    protected GameObject _characterObj;
    protected Character _character;

    /// <summary>
    /// Seconds since the last Execute; it belongs to this component, so it starts over for each new
    /// state.
    /// </summary>
    protected float           _timer;
    protected GameObject      _nowTarget;
    protected ItemBox         _foundItemBox;
    protected bool            _isRandomMove;

    void Awake() {
        
    }

    void Start() {
        // Starting at the full interval makes Execute run on the first active frame.
        _timer = _AI.GetUpdateInterval();
    }

    void Update() {

        GameMode gameMode   = Gm.ctrl.GetGameMode();
        int gameModeState   = Gm.ctrl.GetGameModeState();

        switch (gameMode) {
        case GameMode.Title:
            if (gameModeState == ((int)TitleState.TitleMenu)) {
                OnUpdate();
            }
            break;

        case GameMode.Battle:
            if (gameModeState == ((int)BattleState.BattleNow)) {
                OnUpdate();
            }
            break;

        case GameMode.Tutorial:
            // Tutorial is checked against the battle state numbering.
            if (gameModeState == ((int)BattleState.BattleNow)) {
                OnUpdate();
            }
            break;
        }
    }

    protected void OnUpdate() {

        // While the character waits, neither timer advances.
        if (_character.IsWait()) return;

        // 危険地帯にいるかどうか.
        if (!checkStayDengerZone()) {

            _timer += Time.deltaTime;

            // The cooldown pauses while a smash is in use, so it counts only time spent not using
            // one.
            if (!_character.IsUsingSmash())
                _AI._useSmashTimer += Time.deltaTime;

            // For example, with a 0.7 second interval Execute runs on the first frame where the
            // sum reaches 0.7, and the reset discards any excess.
            if (_timer >= _AI.GetUpdateInterval()) {
                Execute();

                _timer = 0;
            }
        }
    }

    /// <summary>
    /// 開始時.
    /// </summary>
    public virtual void Enter(AI ai, GameObject characterObj) {
        if (ai) {
            _AI       = ai;
        }
        if (characterObj) {
            _characterObj = characterObj;
            _character    = _characterObj.GetComponent<Character>();
        }
    }

    /// <summary>
    /// 終了時.
    /// </summary>
    public virtual void Exit() {
        // Removing the component is the whole teardown; AI adds a fresh component for the next
        // state.
        Destroy(this);
    }

    /// <summary>
    /// 危険地帯にいるかどうか.
    /// </summary>
    protected virtual bool checkStayDengerZone() {

        // Default reaction for every state that does not override it: switch to EscapeDengerArea
        // and return true so this frame's Execute is skipped.
        if (IsStayDengerZone()) {
            ChangeState(AIState.EscapeDengerArea);

            return true;
        }

        return false;
    }
        

    protected virtual void Execute() {}

    /// <summary>
    /// 移動.
    /// </summary>
    protected virtual void Move() {}

    /// <summary>
    /// ランダムに移動.
    /// </summary>
    protected virtual void MoveRandom() {
        // The flag covers only one random step; it is cleared before moving.
        if (_isRandomMove) {
            _isRandomMove = false;
        }

        Vector3 force = GetRandomDirection();
        // The direction is not normalized here, so diagonal steps from GetRandomDirection have a
        // length of about 1.41.
        _character.SetMoveForce(force, _AI.GetWalkSpeed());
    }

    /// <summary>
    /// スマッシュスキルを使用するか?.
    /// </summary>
    protected virtual bool IsUseSmashSkill() { return true; }

    /// <summary>
    /// スマッシュアイテムを使用するか?.
    /// </summary>
    protected virtual bool IsUseSmashItem() { return false; }

    /// <summary>
    /// ランダム移動フラグをセット.
    /// </summary>
    public void SetRandomMove() {
        _isRandomMove = true;
    }

    /// <summary>
    /// ターゲットの方を見る.
    /// </summary>
    protected void LookTarget(GameObject target) {
        _characterObj.transform.LookAt(target.transform.position);
    }
    /// <summary>
    /// ターゲットのどこか付近を見る.
    /// </summary>
    protected void LookTargetFuzzy(GameObject target) {
        if (target) {
            Vector3 wantLookTargetPosition = target.transform.position;

            int range = 20;
            // Random.Range(0, 20) yields 0 to 19, so each offset runs from -1.0 to 0.9 in steps of
            // 0.1; a draw of 3 gives (3 - 10) * 0.1 = -0.7.
            float rndx = ((Random.Range(0, range) - range/2) * 0.1f);
            float rndz = ((Random.Range(0, range) - range/2) * 0.1f);
            wantLookTargetPosition += new Vector3(rndx, 0, rndz);
            _characterObj.transform.LookAt(wantLookTargetPosition);
        }
    }

    /// <summary>
    /// ランダムに方向を返す.
    /// </summary>
    protected Vector3 GetRandomDirection() {
        
        Vector3 direction = Vector3.zero;
        // Eight directions in the character's own frame: four axes and four diagonals, each
        // diagonal being the sum of two unit vectors.
        switch (Random.Range(0, 8)) {
        case 0: direction = _characterObj.transform.TransformDirection(Vector3.forward); break;
        case 1: direction = _characterObj.transform.TransformDirection(Vector3.back); break;
        case 2: direction = _characterObj.transform.TransformDirection(Vector3.left); break;
        case 3: direction = _characterObj.transform.TransformDirection(Vector3.right); break;
        case 4: direction = _characterObj.transform.TransformDirection(Vector3.forward) + _characterObj.transform.TransformDirection(Vector3.left); break;
        case 5: direction = _characterObj.transform.TransformDirection(Vector3.forward) + _characterObj.transform.TransformDirection(Vector3.right); break;
        case 6: direction = _characterObj.transform.TransformDirection(Vector3.back) + _characterObj.transform.TransformDirection(Vector3.left); break;
        case 7: direction = _characterObj.transform.TransformDirection(Vector3.back) + _characterObj.transform.TransformDirection(Vector3.right); break;
        }
        return direction;
    }

    /// <summary>
    /// 状態の変更.
    /// </summary>
    protected void ChangeState(AIState state) {
        _AI.ChangeState(state);
    }


    /// <summary>
    /// 対象の方向に力を与える設定.
    /// </summary>
    protected void SetForceToTarget(Vector3 targetPosition, float speed)
    {
        Vector3 position = _characterObj.transform.position;
        // If the target coincides with the character, normalizing the zero vector yields zero and
        // no push is applied.
        Vector3 force    = (targetPosition - position).normalized;
        _character.SetMoveForce(force, speed);
    }

    /// <summary>
    /// 対象から離れる方向に力を与える設定.
    /// </summary>
    protected void SetForceToLeaveTarget(Vector3 targetPosition, float speed)
    {
        Vector3 position = _characterObj.transform.position;
        Vector3 force    = (position - targetPosition).normalized;
        _character.SetMoveForce(force, speed);
    }


    /// <summary>
    /// ターゲットとの長さ.
    /// </summary>
    protected float GetTargetDistanceMagnitude(GameObject target)
    {
        // Returns the squared length, which avoids a square root; compare it only with squared
        // limits.
        return (_characterObj.transform.position - target.transform.position).sqrMagnitude;
    }

    /// <summary>
    /// 危険地帯にいるか?.
    /// </summary>
    protected bool IsStayDengerZone() {
        return _character.IsOnDengerZone();
    }

    /// <summary>
    /// アイテムの使用.
    /// </summary>
    protected void UseSmashItem() {
        
        _character.UseEquipSmash();
        // Resetting the shared timer restarts the cooldown for both items and skills.
        _AI._useSmashTimer = 0;
    }

    /// <summary>
    /// スキルの使用.
    /// </summary>
    protected void UseSmashSkill() {
        
        _character.UseSmashSkill();
        _AI._useSmashTimer = 0;
    }

    /// <summary>
    /// 使える時間になったか?.
    /// </summary>
    protected bool IsExpireUseSmashTimer() {
        if (_AI._useSmashTimer >= _AI.GetUseSmashInterval()) {
            return true;
        }

        return false;
    }

    /// <summary>
    /// 対象を返す.
    /// </summary>
    public GameObject GetNowTarget() {
        return _nowTarget;
    }

    /// <summary>
    /// ボックスを見つける.
    /// </summary>
    protected void FindItemBox() {

        // A box is kept until it is destroyed, and a new one is searched for only while the
        // character can pick items up.
        if (!_foundItemBox && _character.IsEnableGetItem()) {
            GameObject foundObj = _AI._searchView.GetFoundObject(SearchType.ItemBox);
            if (foundObj) {
                _foundItemBox = foundObj.GetComponent<ItemBox>();
            }
        }
    }

    /// <summary>
    /// ボックスに行くか?.
    /// </summary>
    protected bool IsGoItemBox() {
        // Smash boxes are skipped while a smash item is already equipped; other boxes are always
        // worth visiting, unless a smash is in use.
        if (_character.IsUsingSmash()) return false;

        if (_foundItemBox) {
            if (_foundItemBox.IsItemBoxTypeSmash()) {
                if (!_character.IsEquipSmash()) {
                    return true;
                }
            } else {
                return true;
            }
        }

        return false;
    }
}
