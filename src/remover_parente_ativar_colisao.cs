/*
 * Declares a component with no members; attaching it has no runtime effect.
 */
using UnityEngine;

public class remover_parente_ativar_colisao : MonoBehaviour
{
}
