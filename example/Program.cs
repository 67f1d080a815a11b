/*
 * Runs the registered scenes as a text game. It loads Start and runs one frame so every script has
 * had Start, then reads one command per line until input ends or Application.Quit sets
 * Engine.Quit. Each pointer command is followed by the frame that reacts to it.
 */
using System;
using System.Linq;
using Cinemachine;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;

// The host's part: loads the Start scene and takes commands from standard input, one a line,
// until input ends or the game quits. A pointer command runs the frame that handles it.
Layouts.Register();
Engine.Load("Start");
Engine.Frame();
string line;
while(!Engine.Quit&&(line=Console.ReadLine())!=null)
{
    // Split into at most two parts, so a name keeps its inner spaces: "click Play" gives
    // ["click","Play"]. A blank line gives no words and a null command, which prints nothing.
    string[] words=line.Split(' ',2,StringSplitOptions.RemoveEmptyEntries|StringSplitOptions.TrimEntries);
    string command=words.FirstOrDefault();
    if(command=="click"||command=="down"||command=="up")
    {
        // A missing name or no active object of that name reports the problem and runs no frame.
        if(words.Length<2||!Engine.Pointer(command,words[1]))
        {
            Console.WriteLine("no active object "+words.ElementAtOrDefault(1));
            continue;
        }
        Engine.Frame();
    }
    else if(command=="wait"&&words.Length==2&&int.TryParse(words[1],out int frames))
    {
        Engine.Frame(frames);
    }
    else if(command=="show")
    {
        Console.WriteLine("scene "+Engine.Scene);
        foreach(GameObject o in Engine.Objects.Where(o=>o.activeInHierarchy))
        {
            Console.WriteLine(o.name+" "+o.transform.position+string.Concat(o.GetComponents<Component>().Select(state)));
        }
    }
    else if(command!=null)
    {
        Console.WriteLine("commands: click NAME, down NAME, up NAME, wait N, show");
    }
}

static string state(Component c)=>c switch
{
    Text text=>" text "+text.text,
    Button button=>button.interactable?"":" not-interactable",
    Image image=>" sprite "+image.sprite?.name,
    SpriteRenderer renderer=>" sprite "+renderer.sprite?.name,
    RawImage raw=>" texture "+raw.texture?.name,
    AudioSource audio=>audio.isPlaying?" playing":"",
    VideoPlayer video=>" frame "+video.frame+"/"+video.frameCount,
    Animator animator=>string.Concat(new[] { "isWalk","isJump","isEndJump","isUp","isPush" }.Where(animator.GetBool).Select(f=>" "+f)),
    Rigidbody2D body=>" velocity "+body.velocity+" mass "+body.mass,
    CinemachineVirtualCamera camera=>" follows "+camera.Follow?.name,
    _=>""
};
