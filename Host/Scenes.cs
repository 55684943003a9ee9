/*
 * Builds every scene and the player-car prefabs in code. Register adds scenes in build order:
 * loader is index 0, splash 1, menu 2, and pista01 to pista06 are 3 to 8. It then stores six car
 * hierarchies as resources under cars/PC/. Each scene builder runs when the engine switches to its
 * level. It creates objects through Make and its helpers and sets the game scripts' fields
 * directly. Track places the goal, checkpoints, border triggers, traffic and props along
 * staticVars.path, by fractions of its length.
 */
using UnityEngine;

namespace Host
{
	/// <summary>
	/// The scenes of the build (loader, splash, menu, pista01..pista06) and the player's car
	/// prefabs, put together in code from the game's scripts with the values the editor would hold.
	/// </summary>
	public static class Scenes
	{
		/// <summary>
		/// Borders sit at roadHalfWidth + borderRadius = 14 from the centre line, so the inner edge
		/// of each border circle is 11 out. Goal and checkpoint triggers use the same 14 as their
		/// radius.
		/// </summary>
		const float roadHalfWidth = 11f;
		const float borderRadius = 3f;
		/// <summary>
		/// Ground distance between border pairs; with radius 3, circles 4 apart overlap, leaving no
		/// gap between them.
		/// </summary>
		const float borderSpacing = 4f;

		public static void Register()
		{
			Engine.AddScene("loader", Loader);
			Engine.AddScene("splash", Splash);
			Engine.AddScene("menu", Menu);
			// All six tracks share one builder, so whatever differs between them comes from
			// staticVars when the builder runs.
			for (int track = 1; track <= 6; track++) Engine.AddScene("pista0" + track, Track);

			string[] colours = { "RED", "YELLOW", "BLUE" };
			foreach (string turbo in new[] { "", "Turbo" })
				foreach (string colour in colours)
				{
					string name = "CAR " + colour + " INGAME" + turbo;
					Engine.AddResource("cars/PC/" + name, Car(name, turbo != ""));
				}
		}

		/// <summary>
		/// With a parent the coordinates are local and the rotation is reset; without one they are
		/// world coordinates.
		/// </summary>
		static GameObject Make(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0)
		{
			var go = new GameObject(name);
			if (parent != null)
			{
				go.transform.parent = parent.transform;
				go.transform.localPosition = new Vector3(x, y, z);
				go.transform.localRotation = Quaternion.identity;
			}
			else
			{
				go.transform.position = new Vector3(x, y, z);
			}
			return go;
		}

		static AudioSource Sound(string name, GameObject parent, float seconds = 1f, bool loop = false)
		{
			AudioSource source = Make(name, parent).AddComponent<AudioSource>();
			// At 44100 samples per second the clip is as long as seconds: 0.2 gives 8820 samples.
			source.clip = AudioClip.Create(name, (int)(seconds * 44100), 1, 44100, false, false);
			source.loop = loop;
			return source;
		}

		/// <summary>
		/// Places the trigger in x and z only, at height 0 relative to the parent or the world.
		/// </summary>
		static GameObject Trigger(string name, GameObject parent, float radius, string tag, float x = 0, float z = 0)
		{
			GameObject go = Make(name, parent, x, 0, z);
			go.tag = tag;
			go.AddComponent<SphereCollider>().radius = radius;
			return go;
		}

		static T Visual<T>(string name, GameObject parent, bool enabled = true) where T : Renderer
		{
			T renderer = Make(name, parent).AddComponent<T>();
			renderer.enabled = enabled;
			renderer.material = new Material(name);
			return renderer;
		}

		static ParticleSystem Particles(string name, GameObject parent)
		{
			ParticleSystem particles = Make(name, parent).AddComponent<ParticleSystem>();
			particles.enableEmission = false;
			return particles;
		}

		static void Loader()
		{
			Make("loader").AddComponent<DownloadObbExample2>();
			Make("GoogleAnalytics").AddComponent<GoogleAnalytics>();
		}

		static void Splash()
		{
			GameObject camera = Make("camara2DLoader");
			camera.AddComponent<Camera>();
			var loader = camera.AddComponent<UniSwfControlLoader>();
			loader.startS = Sound("start", camera);
			// Fills every slot of loader.sounds, however many the script declares.
			for (int i = 0; i < loader.sounds.Length; i++) loader.sounds[i] = Sound("splash s" + (i + 1), camera);
			camera.AddComponent<AudioListener>();
		}

		static void Menu()
		{
			GameObject camera = Make("camara2DMenu");
			camera.AddComponent<Camera>();
			var menu = camera.AddComponent<UniSwfControlMenu>();
			var garage = camera.AddComponent<UniSwfControlGarage>();
			camera.AddComponent<AudioListener>();
			camera.AddComponent<keyDown>();
			camera.AddComponent<ForceOrthographicSortMode>();

			GameObject audio = Make("audio");
			AudioSource click = Sound("button click", audio, 0.2f);
			menu.musica = Sound("menu music", audio, 60f, true);
			menu.botonClick = click;
			garage.musica = Sound("garage music", audio, 60f, true);
			garage.musicaTrack = Sound("track select music", audio, 60f, true);
			garage.botonClick = click;

			GameObject cars = Make("cars", null, 0, 0, 10);
			cars.AddComponent<Animation>();
			for (int i = 1; i <= 6; i++) Visual<MeshRenderer>("car0" + i, cars);
			garage.cars = cars;

			GameObject selectorParent = Make("pistas", null, 0, 0, 12);
			garage.selectorPistas = Visual<MeshRenderer>("selectorPistas", selectorParent).transform;
			// materialSelector is the same material object the selector renders with.
			garage.materialSelector = garage.selectorPistas.renderer.material;
			garage.texturas = new Texture[6];
			garage.texturasLock = new Texture[6];
			for (int i = 0; i < 6; i++)
			{
				garage.texturas[i] = new Texture2D(1, 1) { name = "track " + (i + 1) };
				garage.texturasLock[i] = new Texture2D(1, 1) { name = "track " + (i + 1) + " locked" };
			}
			garage.sombraAutos = Visual<MeshRenderer>("sombraAutos", null).transform;
			garage.sombraPistas = Visual<MeshRenderer>("sombraPistas", null).transform;

			GameObject camara1 = Make("camara1", null, 0, 2, 0);
			garage.camara1 = camara1.AddComponent<Camera>();
			garage.camara1.enabled = false;
			camara1.AddComponent<CameraLookAt>().target = cars.transform;

			GameObject camaraGarage = Make("camaraGarage", null, 0, 3, -2);
			menu.camaraGarage = camaraGarage.AddComponent<Camera>();
			menu.camaraGarage.enabled = false;
			camaraGarage.AddComponent<Animation>();
			garage.camaraGarage = camaraGarage;
		}

		static void Track()
		{
			// Every track position comes from this spline, with the argument of getPointOnPath as
			// a fraction of its length.
			GoSpline path = staticVars.path;

			GameObject camera = Make("camara2D");
			camera.AddComponent<Camera>();
			camera.AddComponent<UniSwfControl>().botonClick = Sound("button click", camera, 0.2f);
			camera.AddComponent<AddCarToStage>();
			camera.AddComponent<keyDown>();
			camera.AddComponent<AudioListener>();

			Vector3 goal = path.getPointOnPath(0.97f);
			// The goal sits at 0.97 of the path. Trigger makes it at the origin, so it is moved
			// after meta is added.
			Trigger("META-Goal", null, roadHalfWidth + borderRadius, "Untagged").AddComponent<meta>().transform.position = goal;
			GameObject finContainer = Make("camaraFinContainer", null, goal.x, goal.y, goal.z);
			// The end camera sits 8 to the side and 4 up from the goal, and starts disabled.
			Make("camaraEnd", finContainer, 8, 4, 0).AddComponent<Camera>().enabled = false;
			Sound("pass1", null);
			Sound("pass2", null);

			for (int i = 1; i <= 3; i++)
			{
				// Checkpoints sit at 1/4, 1/2 and 3/4 of the path, each as wide as the goal.
				Vector3 p = path.getPointOnPath(i / 4f);
				GameObject check = Trigger("checkpoint" + i, null, roadHalfWidth + borderRadius, "Untagged");
				check.transform.position = p;
				check.AddComponent<checkpoint>();
			}

			Borders(path);

			var fade = new Material("traffic fade");
			// One traffic car per staticVars.totalAutos, all sharing one fade material.
			for (int i = 0; i < staticVars.totalAutos; i++) Traffic(i, fade);

			Props(path);
		}

		// Border triggers along both sides of the road, and on the ground plane only.
		static void Borders(GoSpline path)
		{
			GameObject borders = Make("bordes");
			// Samples the path at 40000 evenly spaced fractions and adds up the ground distance
			// between samples.
			const int steps = 40000;
			// Starting at the spacing puts the first pair at the first sample that moves.
			float run = borderSpacing;
			Vector3 last = path.getPointOnPath(0f);
			for (int k = 1; k <= steps; k++)
			{
				Vector3 p = path.getPointOnPath((float)k / steps);
				Vector3 step = p - last;
				run += new Vector3(step.x, 0, step.z).magnitude;
				// A sample equal to the last has no direction, so it places nothing and the run
				// goes on.
				if (run >= borderSpacing && step.sqrMagnitude > 0)
				{
					run = 0;
					// (z, 0, -x) is the step turned a quarter right on the ground: a step toward
					// +z gives +x. Each pair goes 14 out on each side.
					Vector3 right = new Vector3(step.z, 0, -step.x).normalized * (roadHalfWidth + borderRadius);
					Trigger("bordeDer", borders, borderRadius, "bordeDer").transform.position = p + right;
					Trigger("bordeIzq", borders, borderRadius, "bordeIzq").transform.position = p - right;
				}
				last = p;
			}
		}

		// Traffic in path units: it appears a few hundredths ahead and is slower than the player.
		static void Traffic(int index, Material fade)
		{
			// Every seventh car from index 3 is a rival: 3, 10, 17 and so on.
			bool rival = index % 7 == 3;
			// Out of the way until siguePath places it on the road.
			GameObject car = Make("auto" + (index + 1), null, 1e5f, 0, 1e5f);
			var follow = car.AddComponent<siguePath>();
			GameObject pivot = Make("pivote", car);
			GameObject body = Make("carroseria", pivot);
			body.AddComponent<MeshRenderer>().material = new Material("traffic car " + (index + 1));
			follow.carroseria = body.transform;
			follow.carroseriaPivote = pivot.transform;
			follow.sombra = Visual<MeshRenderer>("sombra", pivot).transform;
			follow.luces = Visual<MeshRenderer>("luces", pivot);
			if (rival) follow.rivalSign = Visual<MeshRenderer>("rivalSign", pivot).transform;
			follow.materialN = body.renderer.material;
			follow.materialT = fade;
			follow.rival = rival;
			// Rivals run at 600. The others cycle 250, 300, 350, 400, 450 by index mod 5, so index
			// 7 gets 350.
			follow.velocidad = rival ? 600f : 250f + 50f * (index % 5);
			// Spacing in path fractions: index 0 appears at 0.015, index 10 at 0.06.
			follow.aparicion = 0.015f + 0.0045f * index;
			follow.avanzeChoque = 0.004f;
			follow.vueltas = 2f;

			Trigger("coliderAuto", pivot, 1.2f, "coliderAuto");
			string[] sides = { "izq", "der", "bot" };
			// Crash sensors sit left and right at x -1.2 and 1.2, plus one behind at z -2.5, each
			// naming its side in lado.
			float[] xs = { -1.2f, 1.2f, 0f }, zs = { 0f, 0f, -2.5f }, radii = { 1f, 1f, 1.5f };
			for (int i = 0; i < 3; i++)
			{
				var crash = Trigger("choque " + sides[i], pivot, radii[i], "Untagged", xs[i], zs[i]).AddComponent<coliderCrash>();
				crash.lado = sides[i];
				crash.auto = car;
			}
			// Reaches across the road, from the car's front line onwards.
			Trigger("pasar", pivot, 2 * roadHalfWidth, "Untagged", 0, 2 * roadHalfWidth + 1).AddComponent<mataAuto>().auto = car;
		}

		static void Props(GoSpline path)
		{
			GameObject markers = Make("propMarkers");
			// Places 49 markers at 1/50 to 49/50 of the path. They alternate 25 toward world +x
			// for even i and -x for odd i, not across the road.
			for (int i = 1; i < 50; i++)
			{
				Vector3 p = path.getPointOnPath(i / 50f);
				float side = i % 2 == 0 ? 1 : -1;
				Make("marker" + i, markers, p.x + side * 25, p.y, p.z);
			}
			var props = Make("props").AddComponent<addObjects>();
			props.positionsParent = markers;
			props.objectsToClone = new[] { Visual<MeshRenderer>("tree", null).gameObject, Visual<MeshRenderer>("sign", null).gameObject };
			props.createObjects = true;
		}

		// The player's car: its body, sounds, particles and trigger sensors, the cameras and the guide.
		static GameObject Car(string name, bool turbo)
		{
			GameObject root = Make(name);
			// The root turns 270 degrees about y and the body 90 back, so in the prefab the body's
			// axes match the world's.
			root.transform.localRotation = Quaternion.Euler(0, 270, 0);

			GameObject car = Make("car", root);
			var control = car.AddComponent<CarControl>();
			// With this Rigidbody the car's sensors count in the engine's trigger test. Since they
			// all share it, they never trigger one another.
			car.AddComponent<Rigidbody>();
			// Turbo cars get maxVel 100 and acelerationMax 0.12; the others keep CarControl's own
			// values.
			if (turbo)
			{
				control.maxVel = 100f;
				control.acelerationMax = 0.12f;
			}

			GameObject body = Make("body", car);
			body.transform.localRotation = Quaternion.Euler(0, 90, 0);
			control.car = body;
			control.carroseria = Visual<MeshRenderer>("carroseria", body).gameObject;
			control.ruedaDelanteLeft = Make("ruedaDelanteLeft", body, 1, 0, -1.3f);
			control.ruedaDelanteRight = Make("ruedaDelanteRight", body, 1, 0, 1.3f);
			control.wheelFL = Make("wheelFL", control.ruedaDelanteLeft);
			control.wheelFR = Make("wheelFR", control.ruedaDelanteRight);
			control.ruedaTrasera = Make("ruedaTrasera", body, -1.3f, 0, 0);
			control.lucesAutoDelanteras = Visual<MeshRenderer>("lucesDelanteras", body);

			GameObject sounds = Make("CarSounds", car);
			sounds.AddComponent<CarSoundManager>().carControl = control;
			GameObject skid = Make("Skid", sounds), crash = Make("Crash", sounds);
			// Three skid sounds of 0.6 s and three crash sounds of 1 s, grouped under Skid and
			// Crash.
			for (int i = 1; i <= 3; i++)
			{
				Sound("skid" + i, skid, 0.6f);
				Sound("crash" + i, crash, 1f);
			}
			Sound("MainEngine", Make("Engine", sounds), 2f, true);

			control.centerOfMass = Make("centerOfMass", car, 0, -0.3f, 0).transform;
			control.lookParticles = Make("lookParticles", car, 0, 0, -5).transform;
			control.pLeft = Particles("pLeft", car);
			control.pRight = Particles("pRight", car);
			control.pFLeft = Particles("pFLeft", car);
			control.pFRight = Particles("pFRight", car);
			control.particulasVelocidad = Particles("particulasVelocidad", car);
			control.particulasChoqueL = Particles("particulasChoqueL", car);
			control.particulasChoqueR = Particles("particulasChoqueR", car);
			control.nucleoChoqueL = Particles("nucleoChoqueL", car);
			control.nucleoChoqueR = Particles("nucleoChoqueR", car);
			control.pRuedaLeft = Visual<TrailRenderer>("pRuedaLeft", car, false);
			control.pRuedaRight = Visual<TrailRenderer>("pRuedaRight", car, false);
			control.pRuedaFLeft = Visual<TrailRenderer>("pRuedaFLeft", car, false);
			control.pRuedaFRight = Visual<TrailRenderer>("pRuedaFRight", car, false);

			Trigger("coliderTop", car, 1f, "coliderTop", 0, 2f);
			Trigger("coliderAutoTop", car, 1f, "coliderAutoTop", 0, 2f);
			Trigger("coliderAutoBot", car, 1f, "coliderAutoBot", 0, -2f);
			Trigger("bordeDer", car, 1f, "Untagged", 1f, 0).AddComponent<coliderBorde>().lado = "der";
			Trigger("bordeIzq", car, 1f, "Untagged", -1f, 0).AddComponent<coliderBorde>().lado = "izq";
			Trigger("traseroDer", car, 0.2f, "Untagged", 1f, -2f).AddComponent<coliderTrasero>().tipo = "der";
			Trigger("traseroIzq", car, 0.2f, "Untagged", -1f, -2f).AddComponent<coliderTrasero>().tipo = "izq";
			Trigger("limiteBot", car, 1f, "Untagged", 0, -2.5f).AddComponent<coliderLimiteBot>();
			// Side detectors sit 5.5 out and 2.5 back; carril is 0 on the left and 1 on the right.
			Trigger("detectaIzq", car, 2f, "Untagged", -5.5f, -2.5f).AddComponent<coliderDetectaAuto>().carril = 0;
			Trigger("detectaDer", car, 2f, "Untagged", 5.5f, -2.5f).AddComponent<coliderDetectaAuto>().carril = 1;

			GameObject ambient = Make("Camara Ambiente", root);
			ambient.AddComponent<Camera>();
			ambient.AddComponent<ShakeCamera>();
			ambient.AddComponent<EnableCameraDepthInForward>();
			// The car camera hangs 2.5 up and 6 back from the ambient camera.
			GameObject carCamera = Make("Camara Car", ambient, 0, 2.5f, -6f);
			carCamera.AddComponent<Camera>();
			control.cameraAmbiente = ambient;
			control.lejaniaCamera = carCamera;

			GameObject guide = Make("guia", root);
			var limit = guide.AddComponent<limiteGiroAuto>();
			// limiteGiroAuto moves this point along the path; its road-wide trigger lies behind it, so the
			// trigger's front edge is the limit. It starts behind the car, clear of the rear sensors.
			limit.limite = Make("limite", guide, 0, 0, -14f);
			// Radius 11 centred 11 behind limite, so the circle spans from limite to 22 behind it.
			// At the start that is 14 to 36 behind the car, against limiteBot's 1.5 to 3.5.
			Trigger("limiteBorde", limit.limite, roadHalfWidth, "coliderLimiteBot", 0, -roadHalfWidth);
			return root;
		}
	}
}
