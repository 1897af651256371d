/*
 * Keeps lists of the characters, item boxes and nodes inside this object's trigger volume and
 * answers queries for the first suitable one. Trigger enter adds and trigger exit removes by tag,
 * but only after InitSearchView has assigned the owning character. Each change also prunes entries
 * whose objects have been destroyed. GetFoundObject uses the owner's Character to tell enemies
 * from allies.
 */
using UnityEngine;
using System.Collections.Generic;

public class SearchView : MonoBehaviour {

    public List<GameObject> _listCharacter;
    public List<GameObject> _listItemBox;
    public List<GameObject> _listNode;

    GameObject _characterObj;
    Character  _character;

    void Awake() {

        _listCharacter = new List<GameObject>();
        _listItemBox   = new List<GameObject>();
        _listNode      = new List<GameObject>();
    }

    void FixedUpdate() {

    }

    void OnTriggerEnter(Collider other) {

        // Events arriving before InitSearchView are dropped, so objects already overlapping at
        // that moment are not listed until they leave and re-enter.
        if (!_characterObj) return;

        switch (other.tag) {
        case "Character":
            AddArray(_listCharacter, other.gameObject);
            break;
        case "ItemBox":
            AddArray(_listItemBox, other.gameObject);
            break;
        case "Node":
            AddArray(_listNode, other.gameObject);
            break;
        }
    }

    void OnTriggerExit(Collider other) {

        if (!_characterObj) return;

        switch (other.tag) {
        case "Character":
            RemoveArray(_listCharacter, other.gameObject);
            break;
        case "ItemBox":
            RemoveArray(_listItemBox, other.gameObject);
            break;
        case "Node":
            RemoveArray(_listNode, other.gameObject);
            break;
        }
    }

    // 配列に追加.
    private void AddArray(List<GameObject> array, GameObject obj) {

        if (array != null) {
            // There is no duplicate check: a collider entering twice is listed twice, and Remove
            // drops only one entry per exit.
            array.Add(obj);
            CleanArray(array);
        }
    }
    // 配列から削除.
    private void RemoveArray(List<GameObject> array, GameObject obj) {

        if (array != null && array.Count > 0) {
            array.Remove(obj);
            CleanArray(array);
        }
    }
    // 配列をクリーン.
    private void CleanArray(List<GameObject> array) {

        if (array != null) {
            for (int i=0; i < array.Count; i++) {
                // Destroyed objects compare as null in Unity; stepping i back after RemoveAt keeps
                // the element that slid into slot i from being skipped.
                if (!array[i]) {
                    array.RemoveAt(i);
                    i--;
                }
            }
        }
    }

    /// <summary>
    /// 初期化
    /// </summary>
    public void InitSearchView(GameObject characterObj) {

        if (characterObj) {
            _characterObj = characterObj;
            _character    = _characterObj.GetComponent<Character>();
        }
    }

    /// <summary>
    /// 見つかったものを返す
    /// </summary>
    public GameObject GetFoundObject(SearchType type) {
        
        // For Enemy and Ally it returns the first living character, in entry order, whose enemy
        // relation to the owner matches. Dead characters and objects without a Character are
        // skipped.
        if (type == SearchType.Enemy || type == SearchType.Ally ) {
            if (_listCharacter.Count > 0) {
                foreach (var obj in _listCharacter) {
                    if (!obj) continue;
                    if (obj.tag == "Character") {
                        Character character = obj.GetComponent<Character>();
                        if (character) {
                            if (type == SearchType.Enemy) {
                                if (_character.IsEnemy(obj) && character.IsAlive()) {
                                    return obj;
                                }
                            } else if (type == SearchType.Ally) {
                                if (!_character.IsEnemy(obj) && character.IsAlive()) {
                                    return obj;
                                }
                            }
                        }
                    }                    
                }
            }

        } else if (type == SearchType.ItemBox) {

            // Item boxes and nodes just return the first entry, which is whichever entered
            // earliest and is still listed.
            if (_listItemBox.Count > 0) {
                return _listItemBox[0];
            }

        } else if (type == SearchType.Node) {
            if (_listNode.Count > 0) {
                return _listNode[0];
            }
        }

        return null;
    }

}
