/*
 * At start, picks one string from nome at random and shows it in this object's GUIText.
 */
using UnityEngine;

public class nome_random : MonoBehaviour
{
    [SerializeField]
    public string[] nome = null;

    public virtual void Start()
    {
        // Integer Random.Range excludes the upper bound, so the index stays within 0 to Length-1;
        // an empty array throws here.
        string texto = nome[UnityEngine.Random.Range(0, nome.Length)];
        this.gameObject.GetComponent<GUIText>().text = texto;
    }

    public virtual void Update()
    {
    }

}
