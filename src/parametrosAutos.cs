using UnityEngine;

/// <summary>
/// Plain holder for one car's stats, filled by seteaParametros; it has no checks and no defaults
/// beyond zero, and color is never set here.
/// </summary>
public class parametrosAutos{

	private string name;
	private int handling;
	private int drifting;
	private int acceleration;
	private int topspeed;
	private int unlock;
	private float cost;

	private int color;
	public parametrosAutos ()
	{
	}
	//seteamos los parametros del auto
	public void seteaParametros(string nombre, int handling,int drifting, int acceleration, int topspeed,int unlock,float cost){
		this.name=nombre;
		this.handling=handling;
		this.drifting=drifting;
		this.acceleration=acceleration;
		this.topspeed=topspeed;
		this.unlock=unlock;
		this.cost=cost;

	}
	//obtenemos el parametro de nombre
	public string getNombre(){
		return name;
	}
	//obtenemos el parametro de handling
	public int getHandling(){
		return handling;
	}
	//obtenemos el parametro de drifting
	public int getDrifting(){
		return drifting;
	}
	//obtenemos el parametro de acceleration
	public int getAcceleration(){
		return acceleration;
	}
	//obtenemos el parametro de topspeed
	public int getTopspeed(){
		return topspeed;
	}
	//obtenemos el parametro de bloquedado
	public int getUnlock(){
		return unlock;
	}
	//obtenemos el parametro de precio
	public float getCost(){
		return cost;
	}
	//seteamos el auto como desbloqueado
	public void setUnlock(){
		unlock=1;
	}
}
