/*
 * Delegate taking one string message, matching showInterstitialAd's signature.
 */
using UnityEngine;

public delegate void MyEventShowQuanCao(string msg);
