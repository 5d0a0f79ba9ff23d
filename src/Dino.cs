/*
 * Drives an enemy that patrols between two points, chases a target inside a set range and bites it
 * up close, taking health every half second. Each frame Update picks a mode from the target
 * distance, and run, attack and movement steer a NavMeshAgent and play animations. The is_run and
 * is_attack flags stay set until another distance branch changes them. is_texture makes OnGUI draw
 * a blood overlay while biting. The public dead method updates shared score counters and destroys
 * the object after three seconds.
 */
using UnityEngine;

public class Dino : MonoBehaviour {
	public GameObject target;	
	public Transform move_point1,move_point2;
	public Texture2D blood_tex;
	public float distance,hit_distance,speed;
	float health_delay;
	public int bullets_hit;
	[HideInInspector] public int hits;
	public bool is_move;
	[HideInInspector] public bool is_dead,is_run,is_attack;
	[HideInInspector] public bool is_texture;
	bool is_path1;
	NavMeshAgent agent;
	// Use this for initialization
	void  Awake (){
		GetComponent<Animation>().Play("idle",PlayMode.StopAll);
		health_delay = 0;
		agent = GetComponent<NavMeshAgent>();
		is_path1 = true;
		is_attack = false;
		is_run = false;
	}
	void  Start (){
	}

	float calculate_distance ()
	{
		return Vector3.Distance(target.transform.position,transform.position);
	}

	void  run (){
		is_texture = false;
		agent.speed = speed;
		GetComponent<Animation>().Play("run",PlayMode.StopAll);
		agent.destination = target.transform.position;
	}

	void  attack (){
		is_texture = true;
		transform.LookAt(target.transform.position);
		GetComponent<Animation>().Play("bite",PlayMode.StopAll);
		// Zero marks the first bite. A first bite at t=10 deals damage from t=10.5, then every 0.5
		// seconds.
		if(health_delay == 0){health_delay = Time.time;}
		if(health_delay + 0.5 > Time.time) return;
		gui_script.HEALTH -= 2;
		health_delay = Time.time;
	}

	public  void  dead (){
		agent.Stop();		
		Dinohandling.onscene_count--;
		if(Application.loadedLevel == 8)
		{
			gui_script.score += 15;
		}
		else
		{
			gui_script.currentscore++;
			gui_script.coins += 10;
			gui_script.score += 30;
		}
		Destroy(gameObject,3);
	}

	void  movement (){
		// The dino heads for point1 until within 5 units of it, then for point2 until within 5
		// units of that.
		if(Vector3.Distance(transform.position,move_point1.position)<5){
			is_path1 = false;
		}
		else if(Vector3.Distance(transform.position,move_point2.position)<5){
			is_path1 = true;
		}
		if(is_path1){
			GetComponent<Animation>().CrossFade("walk");
			agent.destination = move_point1.position;
		}
		else{
			GetComponent<Animation>().CrossFade("walk");
			agent.destination = move_point2.position;
		}
	}

	void  OnGUI (){
		if(is_texture){
			GUI.DrawTexture(new Rect(0, 0, Screen.width,Screen.height), blood_tex);	
		}
	}
	// Update is called once per frame
	void  Update (){
		if(is_dead)return;
		// At exactly hit_distance, or at distance or beyond, neither branch runs, so the previous
		// mode carries on.
		if(calculate_distance()<distance && calculate_distance()>hit_distance){
			is_run = true;
		}
		else if(calculate_distance()<hit_distance){
			is_run = false;
			agent.Stop();
			is_attack = true;
		}
		// Chasing wins over attacking, so a target that backs off past hit_distance is chased
		// again.
		if(is_run)
		{
			run();
		}
		else if(is_attack)
		{
			attack();
		}
		else if(is_move)
		{
			movement();
		}
	}
}
