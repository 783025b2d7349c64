/*
 * Awake stores this object in a static field, giving global access to state.
 */
using UnityEngine;

public class Menu : MonoBehaviour {

    public static Menu Instance;
    public MenuState state;

    void Awake(){
        Instance = this;
    }
}
