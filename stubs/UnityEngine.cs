// Stand-in of the Unity engine (not Unity): only the parts the game's scripts call, doing that
// work the way Unity does, so that the scripts build and run here. Engine.cs holds the host side.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x,float y)
        {
            this.x=x;
            this.y=y;
        }

        public static Vector2 left=>new Vector2(-1,0);
        public static Vector2 right=>new Vector2(1,0);
        public static Vector2 up=>new Vector2(0,1);
        public static Vector2 down=>new Vector2(0,-1);

        public static Vector2 operator *(Vector2 a,float d)=>new Vector2(a.x*d,a.y*d);
        public static implicit operator Vector3(Vector2 v)=>new Vector3(v.x,v.y,0);
        public static implicit operator Vector2(Vector3 v)=>new Vector2(v.x,v.y);
        public override string ToString()=>$"({x:0.##}, {y:0.##})";
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x,float y,float z)
        {
            this.x=x;
            this.y=y;
            this.z=z;
        }

        public static Vector3 operator +(Vector3 a,Vector3 b)=>new Vector3(a.x+b.x,a.y+b.y,a.z+b.z);
        public static Vector3 operator -(Vector3 a,Vector3 b)=>new Vector3(a.x-b.x,a.y-b.y,a.z-b.z);
        /// <summary>
        /// This stub prints only x and y, to at most two decimals; Unity's Vector3.ToString
        /// includes z.
        /// </summary>
        public override string ToString()=>$"({x:0.##}, {y:0.##})";
    }

    public struct Quaternion
    {
        public float x;
        public float y;
        public float z;
        public float w;

        public Quaternion(float x,float y,float z,float w)
        {
            this.x=x;
            this.y=y;
            this.z=z;
            this.w=w;
        }

        /// <summary>Degrees; as in Unity, z is applied first, then x, then y.</summary>
        public static Quaternion Euler(float x,float y,float z)=>axis(0,1,0,y)*axis(1,0,0,x)*axis(0,0,1,z);

        private static Quaternion axis(float ax,float ay,float az,float degrees)
        {
            float s=(float)Math.Sin(degrees*Math.PI/360);
            return new Quaternion(ax*s,ay*s,az*s,(float)Math.Cos(degrees*Math.PI/360));
        }

        public static Quaternion operator *(Quaternion a,Quaternion b)=>new Quaternion(
            a.w*b.x+a.x*b.w+a.y*b.z-a.z*b.y,
            a.w*b.y-a.x*b.z+a.y*b.w+a.z*b.x,
            a.w*b.z+a.x*b.y-a.y*b.x+a.z*b.w,
            a.w*b.w-a.x*b.x-a.y*b.y-a.z*b.z);

        public static Vector3 operator *(Quaternion q,Vector3 v)
        {
            Quaternion r=q*new Quaternion(v.x,v.y,v.z,0)*new Quaternion(-q.x,-q.y,-q.z,q.w);
            return new Vector3(r.x,r.y,r.z);
        }
    }

    public enum Space { World, Self }

    public struct LayerMask
    {
        public int value;
        public static implicit operator int(LayerMask mask)=>mask.value;
        public static implicit operator LayerMask(int value)=>new LayerMask { value=value };
    }

    public struct Bounds
    {
        public Vector3 center;
        public Vector3 extents;
    }

    public class Object
    {
        private string m_Name;
        public virtual string name { get=>m_Name; set=>m_Name=value; }

        /// <summary>A GameObject leaves the scene with its children; a component leaves its object.</summary>
        public static void Destroy(Object obj)
        {
            // The stub removes the object or component at once, unlike Unity, which destroys it
            // after the current Update loop.
            if(obj is GameObject gameObject)
            {
                foreach(GameObject o in Engine.Objects.Where(o=>o.isUnder(gameObject)).ToList())
                {
                    o.destroyed=true;
                    Engine.Objects.Remove(o);
                }
            }
            else if(obj is Component component)
            {
                component.gameObject.components.Remove(component);
            }
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components=new List<Component>();
        internal bool destroyed;
        public int layer;
        public bool activeSelf { get; private set; }=true;
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name=name;
            Engine.Objects.Add(this);
            transform=AddComponent<Transform>();
        }

        public bool activeInHierarchy=>activeSelf&&!destroyed&&(transform.parent==null||transform.parent.gameObject.activeInHierarchy);

        internal bool isUnder(GameObject root)
        {
            for(Transform t=transform;t!=null;t=t.parent)
            {
                if(t.gameObject==root)
                {
                    return true;
                }
            }
            return false;
        }

        public void SetActive(bool value)
        {
            activeSelf=value;
            Engine.wake();
        }

        public T GetComponent<T>()=>components.OfType<T>().FirstOrDefault();
        public T[] GetComponents<T>()=>components.OfType<T>().ToArray();

        public T AddComponent<T>() where T : Component,new()
        {
            T component=new T { gameObject=this };
            components.Add(component);
            Engine.wake();
            return component;
        }

        /// <summary>An active object of that name, else null.</summary>
        public static GameObject Find(string name)=>Engine.Objects.FirstOrDefault(o=>o.name==name&&o.activeInHierarchy);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform=>gameObject.transform;
        public override string name { get=>gameObject.name; set=>gameObject.name=value; }

        public T GetComponent<T>()=>gameObject.GetComponent<T>();

        /// <summary>Calls the method on the scripts of this object and of each parent.</summary>
        public void SendMessageUpwards(string methodName,object value)
        {
            for(Transform t=transform;t!=null;t=t.parent)
            {
                // Calls with no receiver pass silently here, unlike Unity's SendMessageUpwards,
                // which by default logs an error when no script receives the call.
                Engine.send(t.gameObject,methodName,value);
            }
        }
    }

    public class Transform : Component
    {
        /// <summary>
        /// A world position only: unlike Unity, moving a parent does not move its children here.
        /// </summary>
        public Vector3 position;
        public Quaternion localRotation=new Quaternion(0,0,0,1);
        public Transform parent;

        /// <summary>Space.Self moves along the transform's own axes.</summary>
        public void Translate(Vector3 translation,Space relativeTo=Space.Self)
        {
            position=position+(relativeTo==Space.Self?localRotation*translation:translation);
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool awoken;
        internal bool started;

        /// <summary>Runs the IEnumerator method of that name up to its first yield.</summary>
        public void StartCoroutine(string methodName)
        {
            Engine.run(this,(IEnumerator)Engine.call(this,methodName,null));
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds=seconds;
        }
    }

    public class Sprite : Object { }

    public class Texture : Object { }

    public static class Resources
    {
        /// <summary>The asset of that name in the Resources folder beside the built program, else null.</summary>
        public static T Load<T>(string path) where T : Object,new()
        {
            string folder=Path.Combine(AppContext.BaseDirectory,"Resources");
            // Unlike Unity, which loads assets built into the player, this stub looks for any file
            // of that name beside the program and returns a new empty object that carries only the
            // name.
            return Directory.Exists(folder)&&Directory.GetFiles(folder,path+".*").Length>0?new T { name=path }:null;
        }
    }

    public static class Application
    {
        public static void Quit()
        {
            // Only raises the host's flag; in Unity this closes the running player.
            Engine.Quit=true;
        }
    }

    public class Animator : Component
    {
        private readonly Dictionary<string,bool> m_Bools=new Dictionary<string,bool>();

        public void SetBool(string name,bool value)
        {
            m_Bools[name]=value;
        }

        public bool GetBool(string name)=>m_Bools.TryGetValue(name,out bool value)&&value;
    }

    public class AudioSource : Component
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying=true;
        }

        public void Stop()
        {
            isPlaying=false;
        }
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
    }

    public class Rigidbody2D : Component
    {
        /// <summary>
        /// These are plain values here: nothing applies velocity, gravity or mass to the object's
        /// position, unlike Unity's 2D physics.
        /// </summary>
        public Vector2 velocity;
        public float mass=1;
        public bool freezeRotation;
    }

    public class Collider2D : Component
    {
        public bool isTrigger;
    }

    /// <summary>A box of the given size around its object's position.</summary>
    public class BoxCollider2D : Collider2D
    {
        public Vector2 size=new Vector2(1,1);
        public Bounds bounds=>new Bounds { center=transform.position,extents=new Vector3(size.x/2,size.y/2,0) };
    }

    public class Collision2D
    {
        public GameObject gameObject { get; internal set; }
    }

    public static class Physics2D
    {
        /// <summary>True when the ray meets, within distance, the box of an active object on a layer in the mask.</summary>
        public static bool Raycast(Vector2 origin,Vector2 direction,float distance,int layerMask)
        {
            return Engine.live<BoxCollider2D>().Any(box=>(layerMask&(1<<box.gameObject.layer))!=0&&meets(box.bounds,origin,direction,distance));
        }

        private static bool meets(Bounds box,Vector2 origin,Vector2 direction,float distance)
        {
            float enter=0;
            float exit=distance;
            float[] o={ origin.x,origin.y };
            float[] d={ direction.x,direction.y };
            float[] c={ box.center.x,box.center.y };
            float[] e={ box.extents.x,box.extents.y };
            for(int i=0;i<2;i++)
            {
                if(d[i]==0)
                {
                    if(Math.Abs(o[i]-c[i])>e[i])
                    {
                        return false;
                    }
                    continue;
                }
                float t1=(c[i]-e[i]-o[i])/d[i];
                float t2=(c[i]+e[i]-o[i])/d[i];
                enter=Math.Max(enter,Math.Min(t1,t2));
                exit=Math.Min(exit,Math.Max(t1,t2));
            }
            return enter<=exit;
        }
    }
}
