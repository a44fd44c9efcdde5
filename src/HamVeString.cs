/*
 * Formats money with a dollar sign and shortens it by integer division: 1,500,000 becomes "$1m",
 * 25,000 becomes "$25k", and 9,999 stays "$9999".
 */
using UnityEngine;

public class HamVeString {

	public static string sTien(int tien){
		string sTien = string.Empty;
		if (tien>=1000000) {
			sTien="$"+tien/1000000 +"m";
		}else if(tien>=10000){
			sTien="$"+tien/1000 +"k";
		}else{
			sTien="$"+tien;
		}
		return sTien;
	}
}
