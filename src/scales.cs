/*
 * Empty component with no fields or methods; attaching it adds nothing.
 */
using UnityEngine;

public class scales : MonoBehaviour
{
}
