// Stand-in of the Unity engine (not Unity): the host side, which is no Unity API. It keeps the
// registered scene layouts and the loaded scene's objects, runs the life cycle and the frames
// (Awake, Start, Update, coroutines, 2D contacts, scene loads) and delivers pointer events.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.EventSystems;
using UnityEngine.Video;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>Scene layouts by name: each creates its objects and links their fields.</summary>
        public static readonly Dictionary<string,Action> Scenes=new Dictionary<string,Action>();
        /// <summary>The loaded scene's objects, in the order they were created.</summary>
        public static readonly List<GameObject> Objects=new List<GameObject>();
        public static string Scene { get; private set; }
        /// <summary>Set by Application.Quit: the host's run ends.</summary>
        public static bool Quit { get; internal set; }

        private const double FrameTime=1.0/60;
        private static double m_Clock;
        private static bool m_Building;
        internal static string pending;
        private static readonly List<(MonoBehaviour owner,IEnumerator routine,double resume)> m_Routines=new List<(MonoBehaviour,IEnumerator,double)>();
        private static HashSet<(BoxCollider2D,BoxCollider2D)> m_Contacts=new HashSet<(BoxCollider2D,BoxCollider2D)>();

        /// <summary>Drops the current scene's objects, builds the named one, then wakes its active objects.</summary>
        public static void Load(string name)
        {
            foreach(GameObject o in Objects)
            {
                o.destroyed=true;
            }
            Objects.Clear();
            m_Routines.Clear();
            m_Contacts.Clear();
            pending=null;
            Scene=name;
            m_Building=true;
            Scenes[name]();
            m_Building=false;
            wake();
        }

        /// <summary>A pointer "click", "down" or "up" on the active object of that name; false where there is none.</summary>
        public static bool Pointer(string kind,string name)
        {
            GameObject target=GameObject.Find(name);
            if(target==null)
            {
                return false;
            }
            PointerEventData data=new PointerEventData();
            foreach(Component c in target.components.ToList())
            {
                if(kind=="click"&&c is IPointerClickHandler click)
                {
                    click.OnPointerClick(data);
                }
                else if(kind=="down"&&c is IPointerDownHandler down)
                {
                    down.OnPointerDown(data);
                }
                else if(kind=="up"&&c is IPointerUpHandler up)
                {
                    up.OnPointerUp(data);
                }
            }
            return true;
        }

        /// <summary>Each frame moves the clock on by 1/60 s: videos, Start, Update, coroutines, contacts, then a pending load.</summary>
        public static void Frame(int count=1)
        {
            for(int i=0;i<count;i++)
            {
                m_Clock+=FrameTime;
                foreach(VideoPlayer video in live<VideoPlayer>())
                {
                    video.showNextFrame();
                }
                List<MonoBehaviour> scripts=live<MonoBehaviour>();
                foreach(MonoBehaviour script in scripts.Where(s=>!s.started&&isLive(s)))
                {
                    script.started=true;
                    call(script,"Start",null);
                }
                foreach(MonoBehaviour script in scripts.Where(isLive))
                {
                    call(script,"Update",null);
                }
                foreach(var r in m_Routines.ToList().Where(r=>r.resume<=m_Clock+1e-9))
                {
                    m_Routines.Remove(r);
                    run(r.owner,r.routine);
                }
                contacts();
                if(pending!=null)
                {
                    Load(pending);
                }
            }
        }

        private static bool isLive(Component c)=>c.gameObject.activeInHierarchy&&c.gameObject.components.Contains(c);

        internal static List<T> live<T>()=>Objects.Where(o=>o.activeInHierarchy).SelectMany(o=>o.components.OfType<T>()).ToList();

        /// <summary>Awake on every script of each active object that has not had it yet.</summary>
        internal static void wake()
        {
            if(m_Building)
            {
                return;
            }
            foreach(MonoBehaviour script in live<MonoBehaviour>().Where(s=>!s.awoken))
            {
                script.awoken=true;
                call(script,"Awake",null);
            }
        }

        /// <summary>Calls a message method of the script, private ones included, where it has one.</summary>
        internal static object call(MonoBehaviour script,string method,object value)
        {
            MethodInfo m=script.GetType().GetMethod(method,BindingFlags.Instance|BindingFlags.Public|BindingFlags.NonPublic);
            if(m==null)
            {
                return null;
            }
            object[] args=m.GetParameters().Length==0?null:new[] { value };
            return m.Invoke(script,BindingFlags.DoNotWrapExceptions,null,args,null);
        }

        internal static void send(GameObject target,string method,object value)
        {
            foreach(MonoBehaviour script in target.components.OfType<MonoBehaviour>().ToList())
            {
                call(script,method,value);
            }
        }

        /// <summary>Runs a coroutine to its next yield; it resumes once the clock has moved on by the wait.</summary>
        internal static void run(MonoBehaviour owner,IEnumerator routine)
        {
            if(!owner.gameObject.destroyed&&routine.MoveNext())
            {
                m_Routines.Add((owner,routine,m_Clock+((routine.Current as WaitForSeconds)?.seconds??0)));
            }
        }

        /// <summary>
        /// Boxes of active objects that overlap or touch, one of them with a Rigidbody2D, are in
        /// contact; both sides hear of a contact that begins, lasts or ends.
        /// </summary>
        private static void contacts()
        {
            List<BoxCollider2D> all=live<BoxCollider2D>();
            HashSet<(BoxCollider2D,BoxCollider2D)> now=new HashSet<(BoxCollider2D,BoxCollider2D)>();
            for(int i=0;i<all.Count;i++)
            {
                for(int j=i+1;j<all.Count;j++)
                {
                    Bounds a=all[i].bounds;
                    Bounds b=all[j].bounds;
                    bool hasBody=all[i].GetComponent<Rigidbody2D>()!=null||all[j].GetComponent<Rigidbody2D>()!=null;
                    if(hasBody&&Math.Abs(a.center.x-b.center.x)<=a.extents.x+b.extents.x&&Math.Abs(a.center.y-b.center.y)<=a.extents.y+b.extents.y)
                    {
                        now.Add((all[i],all[j]));
                    }
                }
            }
            foreach(var pair in now)
            {
                notify(pair,m_Contacts.Contains(pair)?"Stay":"Enter");
            }
            foreach(var pair in m_Contacts.Where(p=>!now.Contains(p)))
            {
                notify(pair,"Exit");
            }
            m_Contacts=now;
        }

        private static void notify((BoxCollider2D a,BoxCollider2D b) pair,string phase)
        {
            bool trigger=pair.a.isTrigger||pair.b.isTrigger;
            tell(pair.a,pair.b);
            tell(pair.b,pair.a);

            void tell(BoxCollider2D self,BoxCollider2D other)
            {
                if(trigger)
                {
                    send(self.gameObject,"OnTrigger"+phase+"2D",other);
                }
                else
                {
                    send(self.gameObject,"OnCollision"+phase+"2D",new Collision2D { gameObject=other.gameObject });
                }
            }
        }
    }
}
