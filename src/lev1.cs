/*
 * Runs alien waves. When the static count reaches exactly 4, Update resets it, lowers
 * PlayerController.wave and spawns four more aliens behind this object. On scenes "1" to "7", a
 * wave of zero raises the saved alienlevelunlockcount to the next level number and flags the level
 * complete. On scene "8" it loads alienmain instead.
 */
using UnityEngine;

public class lev1 : MonoBehaviour {
	public static int count;
	public GameObject alien;
	// Use this for initialization
	void Start () {
		// The count is static and reset here, so each scene load starts a fresh count.
		count=0;
	}

	/// <summary>
	/// Starting from (0,0,0), the four aliens land at z -300, -800, -1300 (with x 300) and -1800
	/// (with x back to 0).
	/// </summary>
	void spawn(){
		Vector3 position =this.transform.position;
		position.z -=300;
		Instantiate(alien,position,Quaternion.identity);
		position.z -=500;
		Instantiate(alien,position,Quaternion.identity);
		position.z-=500;
		position.x +=300;
		Instantiate(alien,position,Quaternion.identity);
		position.z-=500;
		position.x -=300;
		Instantiate(alien,position,Quaternion.identity);

	}
	// Update is called once per frame
	void Update () {
		if(Application.loadedLevelName=="1"){
			// Only an exact value of 4 starts a wave, and the reset to 0 makes the next four start
			// the following one.
			if(count==4)
			{
				count=0;
				PlayerController.wave --;
				spawn();

				if(PlayerController.wave==0){
					// Only raises the stored unlock level, so replaying an earlier scene never
					// lowers saved progress.
					if(PlayerPrefs.GetInt("alienlevelunlockcount")<2){
						PlayerPrefs.SetInt("alienlevelunlockcount",2);
					}
					print ("level 1 complete");
					PlayerController.levelcomplete=true;
				}
			}
		}
		if(Application.loadedLevelName=="2"){
			if(count==4)
			{
				count=0;
				PlayerController.wave --;
				spawn();
				
				if(PlayerController.wave==0){
					if(PlayerPrefs.GetInt("alienlevelunlockcount")<3){
						PlayerPrefs.SetInt("alienlevelunlockcount",3);
					}
					print ("level 1 complete");
					PlayerController.levelcomplete=true;
				}
			}
		}
		if(Application.loadedLevelName=="3"){
			if(count==4)
			{
				count=0;
				spawn();
				PlayerController.wave --;
				
				if(PlayerController.wave==0){
					if(PlayerPrefs.GetInt("alienlevelunlockcount")<4){
						PlayerPrefs.SetInt("alienlevelunlockcount",4);
					}
					print ("level 1 complete");
					PlayerController.levelcomplete=true;
				}
			}
		}
		if(Application.loadedLevelName=="4"){
			if(count==4)
			{
				count=0;
				spawn();
				PlayerController.wave --;
				
				if(PlayerController.wave==0){
					if(PlayerPrefs.GetInt("alienlevelunlockcount")<5){
						PlayerPrefs.SetInt("alienlevelunlockcount",5);
					}
					print ("level 1 complete");
					PlayerController.levelcomplete=true;
				}
			}
		}
		if(Application.loadedLevelName=="5"){
			if(count==4)
			{
				count=0;
				spawn();
				PlayerController.wave --;
				
				if(PlayerController.wave==0){
					if(PlayerPrefs.GetInt("alienlevelunlockcount")<6){
						PlayerPrefs.SetInt("alienlevelunlockcount",6);
					}
					print ("level 1 complete");
					PlayerController.levelcomplete=true;
				}
			}
		}
	   if(Application.loadedLevelName=="6"){
			if(count==4)
			{
				count=0;
				spawn();
				PlayerController.wave --;
				if(PlayerController.wave==0){
					if(PlayerPrefs.GetInt("alienlevelunlockcount")<7){
						PlayerPrefs.SetInt("alienlevelunlockcount",7);
					}
					print ("level 1 complete");
					PlayerController.levelcomplete=true;
				}
			}
		}
		if(Application.loadedLevelName=="7"){
			if(count==4)
			{
				count=0;
				spawn();
				PlayerController.wave --;
				if(PlayerController.wave==0){
					if(PlayerPrefs.GetInt("alienlevelunlockcount")<8){
						PlayerPrefs.SetInt("alienlevelunlockcount",8);
					}
					print ("level 1 complete");
					PlayerController.levelcomplete=true;
				}
			}
		}
		if(Application.loadedLevelName=="8"){
			if(count==4)
			{
				count=0;
				spawn();
				PlayerController.wave --;
				if(PlayerController.wave==0){
					print ("level 8 complete");
					// Scene 8 sets no unlock or complete flag and goes straight to alienmain.
					Application.LoadLevel ("alienmain");
				}
			}
		}
	}
}
