/*
 * Keeps up to nine zombies that stand inside this object's trigger in fixed slots, and lets
 * dar_dano hit all of them at once with whichever weapon flags are set. OnTriggerEnter fills the
 * first free slot whose pode_dar_dano flag allows it, OnTriggerExit empties the slot of a leaving
 * object, and Update empties slots whose monstro life has fallen to zero or below. dar_dano reads
 * the same slots and sends one message per set weapon flag to each occupied one. Each of these
 * methods acts only when mover_obj's NetworkView reports isMine, so slots change and damage goes
 * out on the owning peer alone.
 */
using UnityEngine;
using System;

[System.Serializable]
public class area_dmg_aoe_all : MonoBehaviour {
	
    /// <summary>
    /// Every method calls GetComponent&lt;NetworkView&gt;() on this object, so it must be assigned
    /// and must carry a NetworkView, or the isMine read fails.
    /// </summary>
    public GameObject mover_obj;
    /// <summary>
    /// The nine slots act as a fixed-size set. Unity's overloaded bool test and == treat a
    /// destroyed GameObject as null, so a slot whose zombie was destroyed reads as empty without
    /// being cleared.
    /// </summary>
    public GameObject enemy_found_1;
    public GameObject enemy_found_2;
    public GameObject enemy_found_3;
    public GameObject enemy_found_4;
    public GameObject enemy_found_5;
    public GameObject enemy_found_6;
    public GameObject enemy_found_7;
    public GameObject enemy_found_8;
    public GameObject enemy_found_9;

    /// <summary>
    /// Every slot starts able to take an enemy; clearing a pode_dar_dano flag keeps that slot
    /// empty.
    /// </summary>
    public area_dmg_aoe_all()
    {
        pode_dar_dano_1 = true;
        pode_dar_dano_2 = true;
        pode_dar_dano_3 = true;
        pode_dar_dano_4 = true;
        pode_dar_dano_5 = true;
        pode_dar_dano_6 = true;
        pode_dar_dano_7 = true;
        pode_dar_dano_8 = true;
        pode_dar_dano_9 = true;
    }
    /// <summary>
    /// A flag is read only when a slot is being filled. Clearing it does not empty a slot that
    /// already holds a zombie; Update and OnTriggerExit free slots without looking at it.
    /// Inspector-saved values replace the constructor's true on load.
    /// </summary>
    public bool pode_dar_dano_1;
    public bool pode_dar_dano_2;
    public bool pode_dar_dano_3;
    public bool pode_dar_dano_4;
    public bool pode_dar_dano_5;
    public bool pode_dar_dano_6;
    public bool pode_dar_dano_7;
    public bool pode_dar_dano_8;
    public bool pode_dar_dano_9;
    
    

    /// <summary>
    /// The three flags are independent and may be combined. HANDGUN_01 sends aplicar_dano_arma_01,
    /// MELEE_01 sends _02 and SNIPER_01 sends _03. With HANDGUN_01 and SNIPER_01 on and three
    /// occupied slots, one dar_dano call sends six messages.
    /// </summary>
    public bool HANDGUN_01;
    public bool MELEE_01;
    public bool SNIPER_01;


/// <summary>
/// Each frame reads monstro from every occupied slot, so anything stored in a slot must have that
/// component. A tagged object without it makes this line fail.
/// </summary>
public void Update(){

// Only the owning peer tracks and damages enemies, so other peers never send duplicate damage.
if(mover_obj.GetComponent<NetworkView>().isMine)
  {




// Frees a slot once its monster's life reaches zero, so a dead zombie is not hit again and the
// slot can be reused.
if(enemy_found_1&&enemy_found_1.GetComponent<monstro>().life<=0)enemy_found_1 = null;



// The slot checks are independent, so their order does not matter and several slots can be freed
// in the same frame.
if(enemy_found_2&&enemy_found_2.GetComponent<monstro>().life<=0)enemy_found_2 = null;
if(enemy_found_3&&enemy_found_3.GetComponent<monstro>().life<=0)enemy_found_3 = null;
if(enemy_found_4&&enemy_found_4.GetComponent<monstro>().life<=0)enemy_found_4 = null;
if(enemy_found_5&&enemy_found_5.GetComponent<monstro>().life<=0)enemy_found_5 = null;
if(enemy_found_6&&enemy_found_6.GetComponent<monstro>().life<=0)enemy_found_6 = null;
if(enemy_found_7&&enemy_found_7.GetComponent<monstro>().life<=0)enemy_found_7 = null;
if(enemy_found_8&&enemy_found_8.GetComponent<monstro>().life<=0)enemy_found_8 = null;
if(enemy_found_9&&enemy_found_9.GetComponent<monstro>().life<=0)enemy_found_9 = null;

}


}

    /// <summary>
    /// Fills at most one free slot per entering collider: the first assignment makes every later
    /// check fail because the object now equals a slot.
    /// </summary>
    public void OnTriggerEnter(Collider enemy_collider)
    {

        // On a peer that is not the owner, entries are ignored entirely and its slots keep
        // whatever they held.
        if(mover_obj.GetComponent<NetworkView>().isMine)
  {

        // Requires tag "zombie_01", an empty slot, no slot already holding this object, and the
        // slot's flag set.
        if (!enemy_found_1 && enemy_collider.gameObject.tag == "zombie_01" && enemy_collider.gameObject != enemy_found_1 && enemy_collider.gameObject != enemy_found_2 && enemy_collider.gameObject != enemy_found_3 && enemy_collider.gameObject != enemy_found_4 && enemy_collider.gameObject != enemy_found_5 && enemy_collider.gameObject != enemy_found_6 && enemy_collider.gameObject != enemy_found_7 && enemy_collider.gameObject != enemy_found_8 && enemy_collider.gameObject != enemy_found_9 && pode_dar_dano_1)enemy_found_1 = enemy_collider.gameObject;
        // Trace: slots 1 and 2 are empty and zombie Z enters. Slot 1 passes and takes Z, then slot
        // 2 fails because Z now equals enemy_found_1. If slot 1 already held A, Z lands in slot 2.
        // When all nine usable slots are full a new zombie is dropped. It is not picked up when a
        // slot frees later, only if it leaves and enters again, because this runs on entry alone.
        if (!enemy_found_2 && enemy_collider.gameObject.tag == "zombie_01" && enemy_collider.gameObject != enemy_found_1 && enemy_collider.gameObject != enemy_found_2 && enemy_collider.gameObject != enemy_found_3 && enemy_collider.gameObject != enemy_found_4 && enemy_collider.gameObject != enemy_found_5 && enemy_collider.gameObject != enemy_found_6 && enemy_collider.gameObject != enemy_found_7 && enemy_collider.gameObject != enemy_found_8 && enemy_collider.gameObject != enemy_found_9 && pode_dar_dano_2)enemy_found_2 = enemy_collider.gameObject;
        if (!enemy_found_3 && enemy_collider.gameObject.tag == "zombie_01" && enemy_collider.gameObject != enemy_found_1 && enemy_collider.gameObject != enemy_found_2 && enemy_collider.gameObject != enemy_found_3 && enemy_collider.gameObject != enemy_found_4 && enemy_collider.gameObject != enemy_found_5 && enemy_collider.gameObject != enemy_found_6 && enemy_collider.gameObject != enemy_found_7 && enemy_collider.gameObject != enemy_found_8 && enemy_collider.gameObject != enemy_found_9 && pode_dar_dano_3)enemy_found_3 = enemy_collider.gameObject;
        if (!enemy_found_4 && enemy_collider.gameObject.tag == "zombie_01" && enemy_collider.gameObject != enemy_found_1 && enemy_collider.gameObject != enemy_found_2 && enemy_collider.gameObject != enemy_found_3 && enemy_collider.gameObject != enemy_found_4 && enemy_collider.gameObject != enemy_found_5 && enemy_collider.gameObject != enemy_found_6 && enemy_collider.gameObject != enemy_found_7 && enemy_collider.gameObject != enemy_found_8 && enemy_collider.gameObject != enemy_found_9 && pode_dar_dano_4)enemy_found_4 = enemy_collider.gameObject;
        if (!enemy_found_5 && enemy_collider.gameObject.tag == "zombie_01" && enemy_collider.gameObject != enemy_found_1 && enemy_collider.gameObject != enemy_found_2 && enemy_collider.gameObject != enemy_found_3 && enemy_collider.gameObject != enemy_found_4 && enemy_collider.gameObject != enemy_found_5 && enemy_collider.gameObject != enemy_found_6 && enemy_collider.gameObject != enemy_found_7 && enemy_collider.gameObject != enemy_found_8 && enemy_collider.gameObject != enemy_found_9 && pode_dar_dano_5)enemy_found_5 = enemy_collider.gameObject;
        if (!enemy_found_6 && enemy_collider.gameObject.tag == "zombie_01" && enemy_collider.gameObject != enemy_found_1 && enemy_collider.gameObject != enemy_found_2 && enemy_collider.gameObject != enemy_found_3 && enemy_collider.gameObject != enemy_found_4 && enemy_collider.gameObject != enemy_found_5 && enemy_collider.gameObject != enemy_found_6 && enemy_collider.gameObject != enemy_found_7 && enemy_collider.gameObject != enemy_found_8 && enemy_collider.gameObject != enemy_found_9 && pode_dar_dano_6)enemy_found_6 = enemy_collider.gameObject;
        if (!enemy_found_7 && enemy_collider.gameObject.tag == "zombie_01" && enemy_collider.gameObject != enemy_found_1 && enemy_collider.gameObject != enemy_found_2 && enemy_collider.gameObject != enemy_found_3 && enemy_collider.gameObject != enemy_found_4 && enemy_collider.gameObject != enemy_found_5 && enemy_collider.gameObject != enemy_found_6 && enemy_collider.gameObject != enemy_found_7 && enemy_collider.gameObject != enemy_found_8 && enemy_collider.gameObject != enemy_found_9 && pode_dar_dano_7)enemy_found_7 = enemy_collider.gameObject;
        if (!enemy_found_8 && enemy_collider.gameObject.tag == "zombie_01" && enemy_collider.gameObject != enemy_found_1 && enemy_collider.gameObject != enemy_found_2 && enemy_collider.gameObject != enemy_found_3 && enemy_collider.gameObject != enemy_found_4 && enemy_collider.gameObject != enemy_found_5 && enemy_collider.gameObject != enemy_found_6 && enemy_collider.gameObject != enemy_found_7 && enemy_collider.gameObject != enemy_found_8 && enemy_collider.gameObject != enemy_found_9 && pode_dar_dano_8)enemy_found_8 = enemy_collider.gameObject;
        if (!enemy_found_9 && enemy_collider.gameObject.tag == "zombie_01" && enemy_collider.gameObject != enemy_found_1 && enemy_collider.gameObject != enemy_found_2 && enemy_collider.gameObject != enemy_found_3 && enemy_collider.gameObject != enemy_found_4 && enemy_collider.gameObject != enemy_found_5 && enemy_collider.gameObject != enemy_found_6 && enemy_collider.gameObject != enemy_found_7 && enemy_collider.gameObject != enemy_found_8 && enemy_collider.gameObject != enemy_found_9 && pode_dar_dano_9)enemy_found_9 = enemy_collider.gameObject;

  }
    }

    /// <summary>
    /// Frees whichever slot holds the leaving object; non-tracked colliders change nothing.
    /// </summary>
    public void OnTriggerExit(Collider enemy_collider)
    {
        
        
        // Like entry, exits are ignored off the owning peer.
        if(mover_obj.GetComponent<NetworkView>().isMine)
  {
        // Every slot is compared with no early stop, so an object stored in more than one slot by
        // other means is cleared from all of them.
        if (enemy_collider.gameObject == enemy_found_1)enemy_found_1 = null;
        if (enemy_collider.gameObject == enemy_found_2)enemy_found_2 = null;
        if (enemy_collider.gameObject == enemy_found_3)enemy_found_3 = null;
        if (enemy_collider.gameObject == enemy_found_4)enemy_found_4 = null;
        if (enemy_collider.gameObject == enemy_found_5)enemy_found_5 = null;
        if (enemy_collider.gameObject == enemy_found_6)enemy_found_6 = null;
        if (enemy_collider.gameObject == enemy_found_7)enemy_found_7 = null;
        if (enemy_collider.gameObject == enemy_found_8)enemy_found_8 = null;
        if (enemy_collider.gameObject == enemy_found_9)enemy_found_9 = null;

  }
    }

    /// <summary>
    /// Sends one damage message per tracked enemy for each weapon flag set; with two flags on, an
    /// enemy is hit twice per call.
    /// </summary>
    public void dar_dano()
    {
        
       

// Only the owning peer sends damage; on other peers the call does nothing.
if(mover_obj.GetComponent<NetworkView>().isMine)
  {

// A zombie destroyed since the last Update tests false here and is skipped, rather than receiving
// a message on a dead object.
if (enemy_found_1)
      { //2if

        // SendMessage requires a receiver by default, so a tracked object without
        // aplicar_dano_arma_01 logs an error.
        if (HANDGUN_01)enemy_found_1.gameObject.SendMessage("aplicar_dano_arma_01");
        // MELEE_01 adds its own message after the handgun one rather than replacing it.
        if (MELEE_01)enemy_found_1.gameObject.SendMessage("aplicar_dano_arma_02");
        // All three flags are checked for each slot before moving on, so one enemy receives its
        // messages in the order 01, 02, 03.
        if (SNIPER_01)enemy_found_1.gameObject.SendMessage("aplicar_dano_arma_03"); 
}//2if

// The remaining slots repeat the same three checks. An empty slot sends nothing, so damage scales
// with how many zombies are tracked: one to nine hits per set flag.
if (enemy_found_2)
      { //2if

        if (HANDGUN_01)enemy_found_2.gameObject.SendMessage("aplicar_dano_arma_01");
        if (MELEE_01)enemy_found_2.gameObject.SendMessage("aplicar_dano_arma_02");
        if (SNIPER_01)enemy_found_2.gameObject.SendMessage("aplicar_dano_arma_03"); 
}//2if
if (enemy_found_3)
      { //2if

        if (HANDGUN_01)enemy_found_3.gameObject.SendMessage("aplicar_dano_arma_01");
        if (MELEE_01)enemy_found_3.gameObject.SendMessage("aplicar_dano_arma_02");
        if (SNIPER_01)enemy_found_3.gameObject.SendMessage("aplicar_dano_arma_03"); 
}//2if
if (enemy_found_4)
      { //2if

        if (HANDGUN_01)enemy_found_4.gameObject.SendMessage("aplicar_dano_arma_01");
        if (MELEE_01)enemy_found_4.gameObject.SendMessage("aplicar_dano_arma_02");
        if (SNIPER_01)enemy_found_4.gameObject.SendMessage("aplicar_dano_arma_03"); 
}//2if
if (enemy_found_5)
      { //2if

        if (HANDGUN_01)enemy_found_5.gameObject.SendMessage("aplicar_dano_arma_01");
        if (MELEE_01)enemy_found_5.gameObject.SendMessage("aplicar_dano_arma_02");
        if (SNIPER_01)enemy_found_5.gameObject.SendMessage("aplicar_dano_arma_03"); 
}//2if
if (enemy_found_6)
      { //2if

        if (HANDGUN_01)enemy_found_6.gameObject.SendMessage("aplicar_dano_arma_01");
        if (MELEE_01)enemy_found_6.gameObject.SendMessage("aplicar_dano_arma_02");
        if (SNIPER_01)enemy_found_6.gameObject.SendMessage("aplicar_dano_arma_03"); 
}//2if
if (enemy_found_7)
      { //2if

        if (HANDGUN_01)enemy_found_7.gameObject.SendMessage("aplicar_dano_arma_01");
        if (MELEE_01)enemy_found_7.gameObject.SendMessage("aplicar_dano_arma_02");
        if (SNIPER_01)enemy_found_7.gameObject.SendMessage("aplicar_dano_arma_03"); 
}//2if
if (enemy_found_8)
      { //2if

        if (HANDGUN_01)enemy_found_8.gameObject.SendMessage("aplicar_dano_arma_01");
        if (MELEE_01)enemy_found_8.gameObject.SendMessage("aplicar_dano_arma_02");
        if (SNIPER_01)enemy_found_8.gameObject.SendMessage("aplicar_dano_arma_03"); 
}//2if
// The ninth slot is last, so if a message handler changes the slots, later slots in this call
// already see that change.
if (enemy_found_9)
      { //2if

        if (HANDGUN_01)enemy_found_9.gameObject.SendMessage("aplicar_dano_arma_01");
        if (MELEE_01)enemy_found_9.gameObject.SendMessage("aplicar_dano_arma_02");
        if (SNIPER_01)enemy_found_9.gameObject.SendMessage("aplicar_dano_arma_03"); 
}//2if

}

      
    }
}
