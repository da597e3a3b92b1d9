// Stand-in for the race itself (the player's car, its rivals and the track), which is not in this
// code: a plain model that lets the screens run. The track has no jumps or crashes.
using System;
using UnityEngine;

public class Race : MonoBehaviour {
    public const int cameraCount = 3;
    const float lapLength = 500, topSpeed = 50;

    public int steer, camera, control, lapNum = 1, carNum = 1;
    public bool full, brake, blur;
    public float speed, distance, time, nosTime, flyTime, safeTime;
    public int lap = 1, rank = 1;
    public bool finished;

    void Update() {
        if (finished) {
            return;
        }
        float dt = Time.deltaTime;
        speed = Math.Clamp(speed + (full ? 10 : brake ? -20 : -2) * dt, 0, topSpeed);
        distance += speed * dt;
        time += dt;
        if (full) {
            nosTime += dt;
        }
        safeTime = time;
        lap = Math.Min(lapNum, 1 + (int)(distance / lapLength));
        rank = 1;
        for (int i = 1; i < carNum; i++) {
            if ((30 + 3 * i) * time > distance) {
                rank++;
            }
        }
        finished = distance >= lapNum * lapLength;
    }
}
