/*
 * Three-way result of a button press, where None means no choice was made.
 */
using UnityEngine;

public enum ButtonClicked
{
   None,
   OK,
   Cancel,
}
