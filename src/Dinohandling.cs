/*
 * Spawns dinos at random spawn points on a repeating timer and makes each one chase the shared
 * target. Start schedules create, and create schedules itself again at shorter intervals as the
 * spawn total grows. Every eighth dino also places a health pack at a random health point.
 */
using UnityEngine;

public class Dinohandling : MonoBehaviour {

	public GameObject[] dinos;
	public Transform[] points;
	public Transform[] health_points;
	/// <summary>
	/// Static count of dinos on scene, reset in Start; create increments it and spawns nothing
	/// while it is 10 or more.
	/// </summary>
	public static int onscene_count;
	public GameObject healthpack;

	int total_created;
	int previous;
	public GameObject target;
	void Start () {
	
		onscene_count=0;
		total_created=0;
		previous=0;
		// The first spawn comes after 5 seconds, then one every 8 seconds until create shortens
		// the interval.
		InvokeRepeating("create",5f,8f);

	}

	void create()
	{
		if(onscene_count<10)
		{
			int create_no=Random.Range(0,points.Length);//which point
			int dino_no=Random.Range(0,dinos.Length);//which dino
			print ("point no "+create_no);
			// Avoids reusing the last spawn point by moving one index along. For example, with 4
			// points, previous 3 and a roll of 3, the last index steps down to 2.
			if(create_no==previous)
			{
				if(create_no==(points.Length-1))
				{
					create_no--;
				}
				else{
					create_no++;
				}
			}
			
			GameObject dino = (GameObject)Instantiate(dinos[dino_no],points[create_no].position,Quaternion.identity);
			Dino s=dino.GetComponent<Dino>();
			s.target=target;
			s.is_run=true;
			s.speed=10f;
			s.hit_distance=10f;
			s.bullets_hit=3;
			
			total_created++;
			onscene_count++;
			
			
			
			// Runs right after the increment, so the 8th, 16th, 24th and later dinos each bring a
			// health pack.
			if(total_created%8==0)
			{
				Instantiate(healthpack,health_points[UnityEngine.Random.Range(0,health_points.Length)].position,Quaternion.identity);
			}
			previous=create_no;
		}
		
		
		// Speeds up spawning at set totals, each time after a fresh 5 second delay: every 6
		// seconds from 20 dinos, 5 from 35, 4 from 50 and 3 from 70.
		if(total_created==20)
		{
			print ("ten");
			CancelInvoke("create");
			InvokeRepeating("create",5f,6f);
		}
		else if(total_created==35)
		{
			CancelInvoke("create");
			InvokeRepeating("create",5f,5f);

		}
		else if(total_created==50)
		{
			CancelInvoke("create");
			InvokeRepeating("create",5f,4f);
		}
		else if(total_created==70)
		{
			CancelInvoke("create");
			InvokeRepeating("create",5f,3f);
		}
	}
	// Update is called once per frame
	void Update () {
	
	}
}
