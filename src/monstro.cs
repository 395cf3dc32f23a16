/*
 * Runs one networked enemy under Unity's legacy networking: health scaling, the health bar,
 * movement and attack animation, contact attacks, weapon damage, timed skills and death. The
 * server owns life. Start scales it by difficulty and player count. The damage methods subtract
 * from it directly, or through an RPC when a client lands the hit. OnSerializeNetworkView then
 * streams life, maxHp and the animation code Animacao_A to the other peers. Update reads those
 * values each frame to draw the bar and choose the idle, run or attack clip, and on the server it
 * fires the skill and strafe RPCs and starts the death coroutine once life is gone. The attack,
 * skill, strafe and hit-sound cooldowns sit in static fields, so every instance shares them.
 */
using System;
using UnityEngine;

[Serializable]
public partial class monstro : MonoBehaviour
{
    /// <summary>
    /// When true and the enemy may not attack, Update sets the area radius to 0 instead of 2668.
    /// RPC_STRAFE clears this flag for the strafe's duration and then puts back the value it saved.
    /// </summary>
    public bool DIMINUIR_VELOCIDADE_AO_SER_ATACADO;

    /// <summary>
    /// A separate networked object that INSTANCIAR_RAGDOOL removes and destroys together with this
    /// one, five seconds after death.
    /// </summary>
    public GameObject holder;

    /// <summary>
    /// Runs after the constructor and after Unity applies the Inspector values. It resets the
    /// per-life flags and binds the health-bar texture. On the server only, it multiplies life and
    /// maxHp by a difficulty factor and a player-count factor.
    /// </summary>
    public virtual void Start()
    {
        this.pode_instanciar_ragdool = true;
        this.pode_dar_som_andando = true;
        this.pode_levar_dano = false;
        this.zombie_pode_atacar = true;
        this.strafe_ativado = false;
        this.Frequencia_INSTANCIAR_HIT_SOUND = 2f;
        // BARRA_DE_VIDA_OBJ must carry both a GUITexture (read here) and a GUIText (written in
        // Update).
        this.HpBarTexture = this.BARRA_DE_VIDA_OBJ.GetComponent<GUITexture>();
        // Random.Range with int arguments excludes the upper bound, so the index is 0, 1 or 2 and
        // walking_sounds needs at least three clips.
        if (!base.GetComponent<AudioSource>().isPlaying && (bool) base.GetComponent<AudioSource>() && base.GetComponent<AudioSource>().enabled)
        {
            base.GetComponent<AudioSource>().PlayOneShot(this.walking_sounds[UnityEngine.Random.Range(0, 3)]);
        }
        // Only the server scales health. Clients receive the scaled values through
        // OnSerializeNetworkView. Difficulty 1, 2 and 3 give factors 0.7, 1 and 1.3. Connection
        // counts of 0, 1 and 2 give factors 1, 2 and 3. For example, difficulty 1 with one
        // connected client and the default 100 gives 100 * 0.7 * 2 = 140. Any other difficulty, or
        // more than two connections, leaves life and maxHp unchanged.
        if (Network.isServer)
        {
            if (criar_conectar.DIFFICULTY == 1)
            {
                if (Network.connections.Length == 0)
                {
                    this.life = (this.life * 0.7f) * 1f;
                    this.maxHp = (this.maxHp * 0.7f) * 1f;
                }
                if (Network.connections.Length == 1)
                {
                    this.life = (this.life * 0.7f) * 2f;
                    this.maxHp = (this.maxHp * 0.7f) * 2f;
                }
                if (Network.connections.Length == 2)
                {
                    this.life = (this.life * 0.7f) * 3f;
                    this.maxHp = (this.maxHp * 0.7f) * 3f;
                }
            }
            // Factor 1 means only the player count changes the values here: with two connections,
            // 100 becomes 300.
            if (criar_conectar.DIFFICULTY == 2)
            {
                if (Network.connections.Length == 0)
                {
                    this.life = (this.life * 1f) * 1f;
                    this.maxHp = (this.maxHp * 1f) * 1f;
                }
                if (Network.connections.Length == 1)
                {
                    this.life = (this.life * 1f) * 2f;
                    this.maxHp = (this.maxHp * 1f) * 2f;
                }
                if (Network.connections.Length == 2)
                {
                    this.life = (this.life * 1f) * 3f;
                    this.maxHp = (this.maxHp * 1f) * 3f;
                }
            }
            // With no connections, the default 100 becomes 130.
            if (criar_conectar.DIFFICULTY == 3)
            {
                if (Network.connections.Length == 0)
                {
                    this.life = (this.life * 1.3f) * 1f;
                    this.maxHp = (this.maxHp * 1.3f) * 1f;
                }
                if (Network.connections.Length == 1)
                {
                    this.life = (this.life * 1.3f) * 2f;
                    this.maxHp = (this.maxHp * 1.3f) * 2f;
                }
                if (Network.connections.Length == 2)
                {
                    this.life = (this.life * 1.3f) * 3f;
                    this.maxHp = (this.maxHp * 1.3f) * 3f;
                }
            }
        }
    }

    public bool ATACAR_SEMPRE;

    public bool MUDAR_MATERIAL_AO_SER_ATACADO;

    public GameObject mesh_mudar_material;

    public Material material_1;

    public Material material_2;

    public bool INSTANCIAR_MINION_1;

    public bool INSTANCIAR_MINION_2;

    public bool INSTANCIAR_MINION_3;

    public GameObject minion1;

    public GameObject minion2;

    public GameObject minion3;

    public GameObject NADA;

    public bool loot_true;

    public GameObject[] loot;

    public GameObject NADA2;

    public GameObject Zombie_Animar;

    public GameObject Zombie_Ragdool;

    public int anim;

    /// <summary>
    /// Speed that the NavMeshAgent gets back after the post-attack freeze and after a strafe ends.
    /// </summary>
    public int velocidade_inicial;

    public int velocidade_knockback;

    public int velocidade_STRAFE;

    public int acceleration_inicial;

    public bool sangue_POINT_1;

    public bool sangue_POINT_2;

    public bool sangue_POINT_3;

    public GameObject sangue_01;

    public GameObject sangue_01_point;

    public GameObject sangue_02_point;

    public GameObject sangue_03_point;

    /// <summary>
    /// The object holding this enemy's NavMeshAgent and its area component. Movement speed,
    /// acceleration and the area radius are all set through it.
    /// </summary>
    public GameObject area_radius;

    public bool pode_levar_dano;

    public bool zombie_pode_atacar;

    public bool pode_instanciar_ragdool;

    public bool zombie_01;

    public bool zombie_02;

    public bool zombie_03;

    public float volume_sons;

    public AudioClip[] walking_sounds;

    /// <summary>
    /// Prefabs that are instantiated in the world to play attack and hit sounds. There must be at
    /// least one entry.
    /// </summary>
    public GameObject[] attacking_sounds;

    /// <summary>
    /// Rebuilt from attacking_sounds on every sound call, so only the array's current contents
    /// matter.
    /// </summary>
    public UnityScript.Lang.Array RANDOM_attacking_sound;

    public bool pode_dar_som_andando;

    public float FrequenciaAnimAtacar;

    /// <summary>
    /// Static, so every instance shares this time stamp. Once any enemy attacks, all of them wait
    /// FrequenciaAnimAtacar seconds.
    /// </summary>
    [NonSerialized]
    public static float UltimoAnimAtaque;

    public float Frequencia_SKILL;

    /// <summary>
    /// Shared by every instance: one enemy's skill restarts the cooldown for all.
    /// </summary>
    [NonSerialized]
    public static float Ultimo_SKILL;

    public float Frequencia_STRAFE;

    /// <summary>
    /// Shared by every instance, like Ultimo_SKILL.
    /// </summary>
    [NonSerialized]
    public static float Ultimo_STRAFE;

    public float Frequencia_INSTANCIAR_HIT_SOUND;

    /// <summary>
    /// Shared by every instance, so hit sounds from different enemies also space out by
    /// Frequencia_INSTANCIAR_HIT_SOUND.
    /// </summary>
    [NonSerialized]
    public static float Ultimo_INSTANCIAR_HIT_SOUND;

    /// <summary>
    /// Number of seconds diminuir_velocidade_apos_atacar keeps the agent frozen after a contact
    /// attack.
    /// </summary>
    public float tempo_inicial;

    /// <summary>
    /// Counts down to zero in Update. No code here reads it.
    /// </summary>
    public float tempo_atual;

    public GameObject BARRA_DE_VIDA_OBJ;

    public float vida_atual_enemy;

    public GUITexture HpBarTexture;

    public float hpBarLength;

    public float percentOfHP;

    public bool skill_USAR;

    public bool parar_para_usar_skill;

    public bool skill_seguir_monstro;

    public bool skill_strafe;

    public bool strafe_ativado;

    public float skill_strafe_duracao;

    public GameObject skill_obj;

    public GameObject SKILL_POINT;

    /// <summary>
    /// Authoritative on the server, which changes it through damage and scaling. On other peers it
    /// is overwritten by each serialized update.
    /// </summary>
    public float life;

    public float curHp;

    public float maxHp;

    /// <summary>
    /// Animation state code: 0 selects idle, 1 selects the run cycle and 2 selects the attack
    /// blend. OnCollisionStay sets it to 2 and OnCollisionExit to 1. When the game is disconnected,
    /// Update forces it to 0.
    /// </summary>
    public int Animacao_A;

    /// <summary>
    /// Gives the field defaults before Unity applies the serialized Inspector values, which may
    /// replace any of them.
    /// </summary>
    public monstro()
    {
        this.loot_true = true;
        this.velocidade_STRAFE = 50;
        this.acceleration_inicial = 50;
        this.sangue_POINT_1 = true;
        this.zombie_pode_atacar = true;
        this.pode_instanciar_ragdool = true;
        this.pode_dar_som_andando = true;
        this.FrequenciaAnimAtacar = 1.5f;
        this.Frequencia_SKILL = 4f;
        this.Frequencia_STRAFE = 10f;
        this.Frequencia_INSTANCIAR_HIT_SOUND = 2f;
        this.tempo_inicial = 1.5f;
        this.tempo_atual = 1.5f;
        this.parar_para_usar_skill = true;
        this.skill_seguir_monstro = true;
        this.skill_strafe_duracao = 2f;
        this.life = 100f;
        this.curHp = 100f;
        this.maxHp = 100f;
        this.DIMINUIR_VELOCIDADE_AO_SER_ATACADO = true;
    }

    /// <summary>
    /// Stops the agent on area_radius by zeroing its speed and acceleration, then restores both
    /// after tempo_inicial seconds. If several of these run at once, each one restores the starting
    /// values when its own wait ends.
    /// </summary>
    public virtual System.Collections.IEnumerator diminuir_velocidade_apos_atacar()
    {
        this.area_radius.gameObject.GetComponent<NavMeshAgent>().speed = 0f;
        this.area_radius.gameObject.GetComponent<NavMeshAgent>().acceleration = 0f;
        yield return new WaitForSeconds(this.tempo_inicial);
        this.area_radius.gameObject.GetComponent<NavMeshAgent>().speed = this.velocidade_inicial;
        this.area_radius.gameObject.GetComponent<NavMeshAgent>().acceleration = this.acceleration_inicial;
    }

    public virtual void impedir_animacao_ataque()
    {
        this.Animacao_A = 0;
    }

    /// <summary>
    /// The three values must be read in the same order they are written: life, maxHp, then
    /// Animacao_A. The locals are only carriers for Serialize, which needs a ref.
    /// </summary>
    public virtual void OnSerializeNetworkView(BitStream stream, NetworkMessageInfo info)
    {
        float life = 100f;
        float maxHp = 100f;
        int Animacao_A = this.Animacao_A;
        if (stream.isWriting)
        {
            life = this.life;
            stream.Serialize(ref life);
            maxHp = this.maxHp;
            stream.Serialize(ref maxHp);
            Animacao_A = this.Animacao_A;
            stream.Serialize(ref Animacao_A);
        }
        else
        {
            stream.Serialize(ref life);
            this.life = life;
            stream.Serialize(ref maxHp);
            this.maxHp = maxHp;
            stream.Serialize(ref Animacao_A);
            this.Animacao_A = Animacao_A;
        }
    }

    /// <summary>
    /// Runs every frame on every peer. It first redraws the bar from the replicated life. It then
    /// sets the area radius, and on the server it starts death, skill and strafe. Last, it picks
    /// the animation clip for Animacao_A.
    /// </summary>
    public virtual void Update()
    {
        this.vida_atual_enemy = this.life;
        // When life is negative or the texture is missing, the bar keeps its last width and curHp
        // is set to 1.
        if ((this.vida_atual_enemy >= 0f) && ((bool) this.HpBarTexture))
        {
            this.curHp = this.vida_atual_enemy;
            // The bar width is the health fraction times 100 pixels. For example, life 60 of maxHp
            // 120 gives 0.5, which is a width of 50 and the text "60 / 120".
            this.percentOfHP = this.curHp / this.maxHp;
            this.hpBarLength = this.percentOfHP * 100f;
            float hpBarLength = this.hpBarLength;
            Rect pixelInset = this.HpBarTexture.pixelInset;
            pixelInset.width = hpBarLength;
            this.HpBarTexture.pixelInset = pixelInset;
            this.BARRA_DE_VIDA_OBJ.GetComponent<GUIText>().text = this.life.ToString("0") + " / " + this.maxHp.ToString("0");
        }
        else
        {
            this.curHp = 1f;
        }
        if (this.vida_atual_enemy <= 0f)
        {
            this.vida_atual_enemy = 0f;
        }
        // An enemy that may not attack, such as a dead one or one using a skill, gets radius 0 if
        // DIMINUIR_VELOCIDADE_AO_SER_ATACADO is set and 2668 if not. An enemy that may attack
        // always gets 2668.
        if (((bool) this.area_radius) && !this.zombie_pode_atacar)
        {
            if (this.DIMINUIR_VELOCIDADE_AO_SER_ATACADO)
            {
                this.area_radius.GetComponent<area>().radius_atual = 0f;
            }
            if (!this.DIMINUIR_VELOCIDADE_AO_SER_ATACADO)
            {
                this.area_radius.GetComponent<area>().radius_atual = 2668f;
            }
        }
        if (((bool) this.area_radius) && this.zombie_pode_atacar)
        {
            this.area_radius.GetComponent<area>().radius_atual = 2668f;
        }
        if (this.tempo_atual > 0f)
        {
            this.tempo_atual -= Time.deltaTime;
        }
        if (Network.peerType == NetworkPeerType.Disconnected)
        {
            this.Animacao_A = 0;
        }
        // Server-side decisions. The later checks need pode_instanciar_ragdool to still be true,
        // so once death has started in the same frame, no skill or strafe RPC goes out.
        if (((bool) this.GetComponent<NetworkView>()) && Network.isServer)
        {
            // pode_instanciar_ragdool is cleared right away, so the death coroutine starts only
            // once, even while life stays at or below zero.
            if (!(this.life > 0f) && this.pode_instanciar_ragdool)
            {
                this.StartCoroutine_Auto(this.INSTANCIAR_RAGDOOL());
                this.pode_instanciar_ragdool = false;
            }
            // The skill fires only when more than Frequencia_SKILL seconds have passed since the
            // shared Ultimo_SKILL. With the default 4 and a last skill at t = 10, the next fires
            // at the first frame after t = 14.
            if (this.skill_USAR && this.pode_instanciar_ragdool && !(Time.time <= (this.Frequencia_SKILL + Ultimo_SKILL)))
            {
                this.GetComponent<NetworkView>().RPC("RPC_SKILL", RPCMode.All, new object[0]);
                Ultimo_SKILL = Time.time;
            }
            if (this.pode_instanciar_ragdool && this.skill_strafe && !(Time.time <= (this.Frequencia_STRAFE + Ultimo_STRAFE)))
            {
                this.GetComponent<NetworkView>().RPC("RPC_STRAFE", RPCMode.All, new object[0]);
                Ultimo_STRAFE = Time.time;
            }
        }
        // The owner and non-owner branches pick the same clips. The non-owner branch also reloads
        // a random walking clip whenever the audio source goes silent.
        if (this.GetComponent<NetworkView>().isMine)
        {
            // Idle does not interrupt a running attack or skill clip. When the source is not
            // silent, the legacy animation "abaixar_volume" is played on this object.
            if ((((this.Animacao_A == 0) && ((bool) this.Zombie_Animar)) && !this.Zombie_Animar.GetComponent<Animation>().IsPlaying("Zombie_01_Atack")) && !this.Zombie_Animar.GetComponent<Animation>().IsPlaying("Zombie_Skill"))
            {
                this.Zombie_Animar.GetComponent<Animation>().CrossFade("Zombie_01_Idle", 0.2f);
                if (this.GetComponent<AudioSource>().volume != 0f)
                {
                    this.GetComponent<Animation>().Play("abaixar_volume");
                }
            }
            if ((this.Animacao_A == 1) && ((bool) this.Zombie_Animar))
            {
                this.GetComponent<AudioSource>().volume = this.volume_sons;
                // The run cycle waits until no attack, skill or knockback clip is playing.
                // Otherwise a knockback would be cut off. The walking sound starts only once,
                // until Start sets pode_dar_som_andando again.
                if ((((!this.Zombie_Animar.GetComponent<Animation>().IsPlaying("Zombie_01_Atack") && !this.Zombie_Animar.GetComponent<Animation>().IsPlaying("Zombie_Skill")) && !this.Zombie_Animar.GetComponent<Animation>().IsPlaying("Zombie_01_Knockback_01")) && !this.Zombie_Animar.GetComponent<Animation>().IsPlaying("Zombie_01_Knockback_02")) && !this.Zombie_Animar.GetComponent<Animation>().IsPlaying("Zombie_01_Knockback_03"))
                {
                    if (!this.Zombie_Animar.GetComponent<Animation>().IsPlaying("Zombie_01_Knockback_04"))
                    {
                        this.Zombie_Animar.GetComponent<Animation>().CrossFade("Zombie_01_RunCycle", 0.5f);
                        if (this.pode_dar_som_andando && this.GetComponent<AudioSource>().enabled)
                        {
                            this.GetComponent<AudioSource>().Play();
                            this.pode_dar_som_andando = false;
                        }
                    }
                }
            }
            if ((this.Animacao_A == 2) && ((bool) this.Zombie_Animar))
            {
                this.Zombie_Animar.GetComponent<Animation>().Blend("Zombie_01_Atack", 1f, 0.08f);
            }
        }
        if (!this.GetComponent<NetworkView>().isMine)
        {
            if ((((this.Animacao_A == 0) && ((bool) this.Zombie_Animar)) && !this.Zombie_Animar.GetComponent<Animation>().IsPlaying("Zombie_01_Atack")) && !this.Zombie_Animar.GetComponent<Animation>().IsPlaying("Zombie_Skill"))
            {
                this.Zombie_Animar.GetComponent<Animation>().CrossFade("Zombie_01_Idle", 0.2f);
                if (this.GetComponent<AudioSource>().volume != 0f)
                {
                    this.GetComponent<Animation>().Play("abaixar_volume");
                }
            }
            if ((this.Animacao_A == 1) && ((bool) this.Zombie_Animar))
            {
                this.GetComponent<AudioSource>().volume = this.volume_sons;
                if ((((!this.Zombie_Animar.GetComponent<Animation>().IsPlaying("Zombie_01_Atack") && !this.Zombie_Animar.GetComponent<Animation>().IsPlaying("Zombie_Skill")) && !this.Zombie_Animar.GetComponent<Animation>().IsPlaying("Zombie_01_Knockback_01")) && !this.Zombie_Animar.GetComponent<Animation>().IsPlaying("Zombie_01_Knockback_02")) && !this.Zombie_Animar.GetComponent<Animation>().IsPlaying("Zombie_01_Knockback_03"))
                {
                    if (!this.Zombie_Animar.GetComponent<Animation>().IsPlaying("Zombie_01_Knockback_04"))
                    {
                        this.Zombie_Animar.GetComponent<Animation>().CrossFade("Zombie_01_RunCycle", 0.5f);
                        if (this.pode_dar_som_andando && this.GetComponent<AudioSource>().enabled)
                        {
                            this.GetComponent<AudioSource>().Play();
                            this.pode_dar_som_andando = false;
                        }
                        // Once the current clip ends, a new walking clip at index 0 to 2 is picked
                        // and played, so non-owners keep looping random footsteps.
                        if (!this.GetComponent<AudioSource>().isPlaying && (bool) this.GetComponent<AudioSource>())
                        {
                            this.GetComponent<AudioSource>().clip = null;
                            this.GetComponent<AudioSource>().volume = this.volume_sons;
                            this.GetComponent<AudioSource>().clip = this.walking_sounds[UnityEngine.Random.Range(0, 3)];
                            if (this.GetComponent<AudioSource>().enabled)
                            {
                                this.GetComponent<AudioSource>().Play();
                            }
                        }
                    }
                }
            }
            if ((this.Animacao_A == 2) && ((bool) this.Zombie_Animar))
            {
                this.Zombie_Animar.GetComponent<Animation>().Blend("Zombie_01_Atack", 1f, 0.08f);
            }
        }
    }

    /// <summary>
    /// Attacks a touching Player once the shared cooldown has passed. For example, with the default
    /// 1.5 and a last attack at t = 10, the next hit lands only when Time.time is above 11.5. Each
    /// zombie type flag that is set sends its own message and starts its own freeze, so two flags
    /// mean two hits.
    /// </summary>
    public virtual void OnCollisionStay(Collision collision)
    {
        if (!(Time.time <= (this.FrequenciaAnimAtacar + UltimoAnimAtaque)) && (collision.gameObject.tag == "Player"))
        {
            if (this.zombie_pode_atacar)
            {
                if (this.zombie_01)
                {
                    collision.gameObject.SendMessage("atacado_por_zombie_01");
                    Debug.Log("atacar player");
                    this.StartCoroutine_Auto(this.diminuir_velocidade_apos_atacar());
                }
                if (this.zombie_02)
                {
                    collision.gameObject.SendMessage("atacado_por_zombie_02");
                    Debug.Log("atacar player");
                    this.StartCoroutine_Auto(this.diminuir_velocidade_apos_atacar());
                }
                if (this.zombie_03)
                {
                    collision.gameObject.SendMessage("atacado_por_zombie_03");
                    Debug.Log("atacar player");
                    this.StartCoroutine_Auto(this.diminuir_velocidade_apos_atacar());
                }
                // Setting 2 switches every peer to the attack blend through serialization. The
                // time stamp restarts the cooldown for every instance.
                this.Animacao_A = 2;
                UltimoAnimAtaque = Time.time;
            }
        }
        // Restores the audio volume on every frame of contact with a Player, even while the attack
        // is on cooldown.
        if (collision.gameObject.tag == "Player")
        {
            this.GetComponent<AudioSource>().volume = this.volume_sons;
        }
    }

    /// <summary>
    /// Unity runs this collision handler as a coroutine. Yielding the bool only waits one frame,
    /// and then the owner switches back to the run state if any zombie type flag is set.
    /// </summary>
    public virtual System.Collections.IEnumerator OnCollisionExit(Collision collision)
    {
        if (this.GetComponent<NetworkView>().isMine && (collision.gameObject.tag == "Player"))
        {
            yield return this.Zombie_Animar.GetComponent<Animation>().IsPlaying("Zombie_01_Atack");
            if (this.zombie_01)
            {
                this.Animacao_A = 1;
            }
            if (this.zombie_02)
            {
                this.Animacao_A = 1;
            }
            if (this.zombie_03)
            {
                this.Animacao_A = 1;
            }
        }
    }

    /// <summary>
    /// Picks a random prefab from attacking_sounds, converts it to a UnityEngine.Object if needed,
    /// and spawns it at the enemy's position and rotation. It has no cooldown, unlike
    /// tocar_som_hit_random.
    /// </summary>
    public virtual void tocar_som_ataque_random()
    {
        object obj = (this.RANDOM_attacking_sound = new UnityScript.Lang.Array((System.Collections.IEnumerable) this.attacking_sounds))[UnityEngine.Random.Range(0, this.RANDOM_attacking_sound.length)];
        if (!(obj is UnityEngine.Object))
            obj = Boo.Lang.Runtime.RuntimeServices.Coerce(obj, typeof(UnityEngine.Object));
        UnityEngine.Object.Instantiate((UnityEngine.Object) obj, base.transform.position, base.transform.rotation);
        this.GetComponent<AudioSource>().volume = this.volume_sons;
    }

    /// <summary>
    /// Same spawn as tocar_som_ataque_random, but gated by the shared hit-sound cooldown. With the
    /// default 2 seconds, at most one hit sound plays every 2 seconds across all enemies.
    /// </summary>
    public virtual void tocar_som_hit_random()
    {
        if (!(Time.time <= (Frequencia_INSTANCIAR_HIT_SOUND + Ultimo_INSTANCIAR_HIT_SOUND)))
        {
            object obj = (this.RANDOM_attacking_sound = new UnityScript.Lang.Array((System.Collections.IEnumerable) this.attacking_sounds))[UnityEngine.Random.Range(0, this.RANDOM_attacking_sound.length)];
            if (!(obj is UnityEngine.Object))
                obj = Boo.Lang.Runtime.RuntimeServices.Coerce(obj, typeof(UnityEngine.Object));
            UnityEngine.Object.Instantiate((UnityEngine.Object) obj, base.transform.position, base.transform.rotation);
            this.GetComponent<AudioSource>().volume = this.volume_sons;
            Ultimo_INSTANCIAR_HIT_SOUND = Time.time;
        }
    }

    /// <summary>
    /// Forcing life to 0 makes the server's next Update start INSTANCIAR_RAGDOOL, if it has not
    /// already started.
    /// </summary>
    public virtual void JOGO_TERMINOU()
    {
        this.life = 0f;
    }

    /// <summary>
    /// Runs only on the server. It blocks further attacks, spawns each enabled minion across the
    /// network and tells every peer to spawn the ragdoll. It then counts the kill and, after 5
    /// seconds, clears the buffered RPCs of both network views and destroys the holder and this
    /// object. Removing the RPCs before destroying keeps players who join later from replaying
    /// calls on objects that no longer exist.
    /// </summary>
    public virtual System.Collections.IEnumerator INSTANCIAR_RAGDOOL()
    {
        if (((bool) this.GetComponent<NetworkView>()) && Network.isServer)
        {
            this.zombie_pode_atacar = false;
            if (this.INSTANCIAR_MINION_1)
            {
                Network.Instantiate(this.minion1, base.transform.position, base.transform.rotation, 0);
            }
            if (this.INSTANCIAR_MINION_2)
            {
                Network.Instantiate(this.minion2, base.transform.position, base.transform.rotation, 0);
            }
            if (this.INSTANCIAR_MINION_3)
            {
                Network.Instantiate(this.minion3, base.transform.position, base.transform.rotation, 0);
            }
            this.GetComponent<NetworkView>().RPC("RPC_INSTANCIAR_RAGDOOL", RPCMode.All, new object[0]);
            zombie_spawn.zombies_killed++;
            yield return new WaitForSeconds(5f);
            Network.RemoveRPCs(this.holder.gameObject.GetComponent<NetworkView>().viewID);
            Network.RemoveRPCs(base.gameObject.GetComponent<NetworkView>().viewID);
            Network.Destroy(this.holder.gameObject);
            Network.Destroy(base.gameObject);
        }
    }

    /// <summary>
    /// Runs on every peer after a handgun hit. It spawns the blood prefab at each enabled point,
    /// parented so the blood follows the body. Knockback is skipped while a strafe is active.
    /// </summary>
    [RPC]
    public virtual void RPC_INSTANCIAR_SANGUE_ZOMBIE_BY_HANDGUN()
    {
        if ((bool) base.GetComponent<NetworkView>())
        {
            if (this.sangue_POINT_1)
            {
                GameObject sangue_1 = (GameObject) UnityEngine.Object.Instantiate(this.sangue_01, this.sangue_01_point.transform.position, this.sangue_01_point.transform.rotation);
                sangue_1.transform.parent = this.sangue_01_point.transform;
            }
            if (this.sangue_POINT_2)
            {
                GameObject sangue_2 = (GameObject) UnityEngine.Object.Instantiate(this.sangue_01, this.sangue_02_point.transform.position, this.sangue_02_point.transform.rotation);
                sangue_2.transform.parent = this.sangue_02_point.transform;
            }
            if (this.sangue_POINT_3)
            {
                GameObject sangue_3 = (GameObject) UnityEngine.Object.Instantiate(this.sangue_01, this.sangue_03_point.transform.position, this.sangue_03_point.transform.rotation);
                sangue_3.transform.parent = this.sangue_03_point.transform;
            }
        }
        if (!this.strafe_ativado)
        {
            this.StartCoroutine_Auto(this.Knockback_Handgun());
        }
    }

    /// <summary>
    /// Same blood handling as the handgun RPC, followed by the melee knockback.
    /// </summary>
    [RPC]
    public virtual void RPC_INSTANCIAR_SANGUE_ZOMBIE_BY_MELEE()
    {
        if ((bool) base.GetComponent<NetworkView>())
        {
            if (this.sangue_POINT_1)
            {
                GameObject sangue_1 = (GameObject) UnityEngine.Object.Instantiate(this.sangue_01, this.sangue_01_point.transform.position, this.sangue_01_point.transform.rotation);
                sangue_1.transform.parent = this.sangue_01_point.transform;
            }
            if (this.sangue_POINT_2)
            {
                GameObject sangue_2 = (GameObject) UnityEngine.Object.Instantiate(this.sangue_01, this.sangue_02_point.transform.position, this.sangue_02_point.transform.rotation);
                sangue_2.transform.parent = this.sangue_02_point.transform;
            }
            if (this.sangue_POINT_3)
            {
                GameObject sangue_3 = (GameObject) UnityEngine.Object.Instantiate(this.sangue_01, this.sangue_03_point.transform.position, this.sangue_03_point.transform.rotation);
                sangue_3.transform.parent = this.sangue_03_point.transform;
            }
        }
        if (!this.strafe_ativado)
        {
            this.StartCoroutine_Auto(this.Knockback_Melee());
        }
    }

    /// <summary>
    /// Same blood handling as the handgun RPC, followed by the sniper knockback.
    /// </summary>
    [RPC]
    public virtual void RPC_INSTANCIAR_SANGUE_ZOMBIE_BY_SNIPER()
    {
        if ((bool) base.GetComponent<NetworkView>())
        {
            if (this.sangue_POINT_1)
            {
                GameObject sangue_1 = (GameObject) UnityEngine.Object.Instantiate(this.sangue_01, this.sangue_01_point.transform.position, this.sangue_01_point.transform.rotation);
                sangue_1.transform.parent = this.sangue_01_point.transform;
            }
            if (this.sangue_POINT_2)
            {
                GameObject sangue_2 = (GameObject) UnityEngine.Object.Instantiate(this.sangue_01, this.sangue_02_point.transform.position, this.sangue_02_point.transform.rotation);
                sangue_2.transform.parent = this.sangue_02_point.transform;
            }
            if (this.sangue_POINT_3)
            {
                GameObject sangue_3 = (GameObject) UnityEngine.Object.Instantiate(this.sangue_01, this.sangue_03_point.transform.position, this.sangue_03_point.transform.rotation);
                sangue_3.transform.parent = this.sangue_03_point.transform;
            }
        }
        if (!this.strafe_ativado)
        {
            this.StartCoroutine_Auto(this.Knockback_Sniper());
        }
    }

    /// <summary>
    /// Called on whichever peer lands a handgun hit, which does 40 damage. The kill test runs
    /// before the subtraction, using the local copy of life. For example, at life 40 the hit
    /// reaches 0 and every GameObject gets "aumentar_zombies_killed". At life 41 it leaves 1 and
    /// nothing is sent.
    /// </summary>
    public virtual void aplicar_dano_arma_01()
    {
        if (Network.isServer && ((bool) this.GetComponent<NetworkView>()))
        {
            if (!(this.life > 40f))
            {
                int index = 0;
                GameObject[] objetos = (GameObject[]) UnityEngine.Object.FindObjectsOfType(typeof(GameObject));
                int length = objetos.Length;
                while (index < length)
                {
                    objetos[index].SendMessage("aumentar_zombies_killed", SendMessageOptions.DontRequireReceiver);
                    index++;
                }
            }
            // On the server, damage is applied directly. The blood RPC then goes to all peers, the
            // server included.
            this.SERVER_aplicar_dano_arma_01();
            this.GetComponent<NetworkView>().RPC("RPC_INSTANCIAR_SANGUE_ZOMBIE_BY_HANDGUN", RPCMode.All, new object[0]);
        }
        // A client cannot change the server's life, so it asks the server to apply the damage by
        // RPC. The local life catches up on the next serialized update.
        if (!Network.isServer && ((bool) this.GetComponent<NetworkView>()))
        {
            if (!(this.life > 40f))
            {
                int index = 0;
                GameObject[] objetos = (GameObject[]) UnityEngine.Object.FindObjectsOfType(typeof(GameObject));
                int length = objetos.Length;
                while (index < length)
                {
                    objetos[index].SendMessage("aumentar_zombies_killed", SendMessageOptions.DontRequireReceiver);
                    index++;
                }
            }
            this.GetComponent<NetworkView>().RPC("RPC_SERVER_aplicar_dano_arma_01", RPCMode.Server, new object[0]);
            this.GetComponent<NetworkView>().RPC("RPC_INSTANCIAR_SANGUE_ZOMBIE_BY_HANDGUN", RPCMode.All, new object[0]);
        }
    }

    /// <summary>
    /// Subtracts 40 and grows the area radius through area.aumentar_radius. It must run on the
    /// server, because only the server's life is serialized outward.
    /// </summary>
    public virtual void SERVER_aplicar_dano_arma_01()
    {
        this.life -= 40f;
        this.area_radius.gameObject.GetComponent<area>().aumentar_radius();
    }

    /// <summary>
    /// Server-side target of the client's handgun damage request. It does the same as
    /// SERVER_aplicar_dano_arma_01.
    /// </summary>
    [RPC]
    public virtual void RPC_SERVER_aplicar_dano_arma_01()
    {
        this.life -= 40f;
        this.area_radius.gameObject.GetComponent<area>().aumentar_radius();
    }

    /// <summary>
    /// Melee hit for 125. The kill broadcast fires when life is 125 or less before the subtraction.
    /// The server/client split is the same as in aplicar_dano_arma_01.
    /// </summary>
    public virtual void aplicar_dano_arma_02()
    {
        if (Network.isServer && ((bool) this.GetComponent<NetworkView>()))
        {
            if (!(this.life > 125f))
            {
                int index = 0;
                GameObject[] objetos = (GameObject[]) UnityEngine.Object.FindObjectsOfType(typeof(GameObject));
                int length = objetos.Length;
                while (index < length)
                {
                    objetos[index].SendMessage("aumentar_zombies_killed", SendMessageOptions.DontRequireReceiver);
                    index++;
                }
            }
            this.SERVER_aplicar_dano_arma_02();
            this.GetComponent<NetworkView>().RPC("RPC_INSTANCIAR_SANGUE_ZOMBIE_BY_MELEE", RPCMode.All, new object[0]);
        }
        if (!Network.isServer && ((bool) this.GetComponent<NetworkView>()))
        {
            if (!(this.life > 125f))
            {
                int index = 0;
                GameObject[] objetos = (GameObject[]) UnityEngine.Object.FindObjectsOfType(typeof(GameObject));
                int length = objetos.Length;
                while (index < length)
                {
                    objetos[index].SendMessage("aumentar_zombies_killed", SendMessageOptions.DontRequireReceiver);
                    index++;
                }
            }
            this.GetComponent<NetworkView>().RPC("RPC_SERVER_aplicar_dano_arma_02", RPCMode.Server, new object[0]);
            this.GetComponent<NetworkView>().RPC("RPC_INSTANCIAR_SANGUE_ZOMBIE_BY_MELEE", RPCMode.All, new object[0]);
        }
    }

    /// <summary>
    /// Subtracts 125 and grows the area radius. It only has an effect when it runs on the server.
    /// </summary>
    public virtual void SERVER_aplicar_dano_arma_02()
    {
        this.life -= 125f;
        this.area_radius.gameObject.GetComponent<area>().aumentar_radius();
    }

    /// <summary>
    /// Server-side target of the client's melee damage request.
    /// </summary>
    [RPC]
    public virtual void RPC_SERVER_aplicar_dano_arma_02()
    {
        this.life -= 125f;
        this.area_radius.gameObject.GetComponent<area>().aumentar_radius();
    }

    /// <summary>
    /// Sniper hit for 100. The kill broadcast fires at life 100 or less. For example, a default
    /// 100-life enemy on difficulty 2 alone is killed and counted by one shot.
    /// </summary>
    public virtual void aplicar_dano_arma_03()
    {
        if (Network.isServer && ((bool) this.GetComponent<NetworkView>()))
        {
            if (!(this.life > 100f))
            {
                int index = 0;
                GameObject[] objetos = (GameObject[]) UnityEngine.Object.FindObjectsOfType(typeof(GameObject));
                int length = objetos.Length;
                while (index < length)
                {
                    objetos[index].SendMessage("aumentar_zombies_killed", SendMessageOptions.DontRequireReceiver);
                    index++;
                }
            }
            this.SERVER_aplicar_dano_arma_03();
            this.GetComponent<NetworkView>().RPC("RPC_INSTANCIAR_SANGUE_ZOMBIE_BY_SNIPER", RPCMode.All, new object[0]);
        }
        if (!Network.isServer && ((bool) this.GetComponent<NetworkView>()))
        {
            if (!(this.life > 100f))
            {
                int index = 0;
                GameObject[] objetos = (GameObject[]) UnityEngine.Object.FindObjectsOfType(typeof(GameObject));
                int length = objetos.Length;
                while (index < length)
                {
                    objetos[index].SendMessage("aumentar_zombies_killed", SendMessageOptions.DontRequireReceiver);
                    index++;
                }
            }
            this.GetComponent<NetworkView>().RPC("RPC_SERVER_aplicar_dano_arma_03", RPCMode.Server, new object[0]);
            this.GetComponent<NetworkView>().RPC("RPC_INSTANCIAR_SANGUE_ZOMBIE_BY_SNIPER", RPCMode.All, new object[0]);
        }
    }

    /// <summary>
    /// Subtracts 100 and grows the area radius. It only has an effect when it runs on the server.
    /// </summary>
    public virtual void SERVER_aplicar_dano_arma_03()
    {
        this.life -= 100f;
        this.area_radius.gameObject.GetComponent<area>().aumentar_radius();
    }

    /// <summary>
    /// Server-side target of the client's sniper damage request.
    /// </summary>
    [RPC]
    public virtual void RPC_SERVER_aplicar_dano_arma_03()
    {
        this.life -= 100f;
        this.area_radius.gameObject.GetComponent<area>().aumentar_radius();
    }

    /// <summary>
    /// Spawns skill_obj at SKILL_POINT on each peer, parented when skill_seguir_monstro is set so
    /// it moves with the enemy. If networking is active and parar_para_usar_skill is set, it blocks
    /// contact attacks for 1.5 seconds while the skill clip plays.
    /// </summary>
    [RPC]
    public virtual System.Collections.IEnumerator RPC_SKILL()
    {
        GameObject skill_obj_INSTANCIADO = (GameObject) UnityEngine.Object.Instantiate(this.skill_obj, this.SKILL_POINT.transform.position, this.SKILL_POINT.transform.rotation);
        if (this.skill_seguir_monstro)
        {
            skill_obj_INSTANCIADO.transform.parent = this.SKILL_POINT.transform;
        }
        if (Network.isServer || Network.isClient)
        {
            if (this.parar_para_usar_skill)
            {
                this.zombie_pode_atacar = false;
                this.Zombie_Animar.GetComponent<Animation>().CrossFade("Zombie_Skill", 0.2f);
                yield return new WaitForSeconds(1.5f);
                this.zombie_pode_atacar = true;
            }
        }
    }

    /// <summary>
    /// While strafe_ativado is true, the blood RPCs skip knockback. The agent's speed is raised to
    /// velocidade_STRAFE for skill_strafe_duracao seconds and then set back to velocidade_inicial.
    /// The animation-speed coroutine runs on the Zombie_Animar object.
    /// </summary>
    [RPC]
    public virtual System.Collections.IEnumerator RPC_STRAFE()
    {
        this.strafe_ativado = true;
        this.Zombie_Animar.GetComponent<Animation>().CrossFade("Zombie_01_RunCycle", 0.5f);
        bool diminuir_antes = this.DIMINUIR_VELOCIDADE_AO_SER_ATACADO;
        if (this.DIMINUIR_VELOCIDADE_AO_SER_ATACADO)
        {
            this.DIMINUIR_VELOCIDADE_AO_SER_ATACADO = false;
        }
        this.area_radius.gameObject.GetComponent<NavMeshAgent>().speed = this.velocidade_STRAFE;
        // The coroutine is started from this component, so it stops if this object is destroyed or
        // disabled.
        this.StartCoroutine_Auto(this.Zombie_Animar.GetComponent<velocidade_animacoes_especificasstart>().STRAFE_SPELL_MONSTER());
        yield return new WaitForSeconds(this.skill_strafe_duracao);
        this.strafe_ativado = false;
        // Gives the flag back as it was before the strafe began.
        this.DIMINUIR_VELOCIDADE_AO_SER_ATACADO = diminuir_antes;
        this.area_radius.gameObject.GetComponent<NavMeshAgent>().speed = this.velocidade_inicial;
    }
}
