/*
 * Delegate for a checkbox click, passing an int show value.
 */
using UnityEngine;

public delegate void MyEventCheckBoxClick(int show);
