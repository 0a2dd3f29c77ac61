/*
 * Keeps a ring buffer of the last N values with their weights and returns their weighted mean,
 * optionally clamped. Any public call on a buffer that has not been set up runs Init with
 * defaultLenth first. With keepSignOrReset set, a value whose sign differs from the previous value
 * empties the buffer before the new value is stored.
 */
using UnityEngine;
/// <summary>
/// 记录最近N次加入的数值,取平均值。可以保持+、-号维持，或于变换符号的时候清空。
/// 使用方式：
/// 初始化一个变数为new AverageBuffer（3）
/// 随时执行Add（数值，权重）输入数值与权重
/// 随时执行GetAverage可得到值
/// </summary>
public class AverageBuffer {

	int bufLenth;
	int dataCnt;
	int idx;
	float[] dataBuffer;
	float[] weightsBuffer;
	bool keepSignOrReset;

	public int defaultLenth = 5;

	public AverageBuffer Init (int lenth, bool keepSignOrReset = false) {
		this.bufLenth = lenth;
		this.dataBuffer = new float[this.bufLenth];
		this.weightsBuffer = new float[this.bufLenth];
		this.dataCnt = 0;
		this.idx = 0;
		this.keepSignOrReset = keepSignOrReset;
		return this;
	}

	public void Reset () {
		dataCnt = 0;
		idx = 0;
	}

	public void Add (float data, float weight = 1f) {
		if ( dataBuffer == null ) {
			Init(defaultLenth);
		}
		// 如果设定要保持正负号，那新增的数值正负号跟上一个不同时，先clear
		if (dataCnt > 0 && keepSignOrReset && Mathf.Sign(GetLastData()) != Mathf.Sign(data)) {
			Reset();
		}
		dataBuffer[idx] = data;
		weightsBuffer[idx] = weight;
		// With length 3, adding 2, 4, 6, 8 leaves [8,4,6] with idx 1, and the average is 6.
		idx = (idx + 1) % bufLenth;
		if (dataCnt < bufLenth) {
			dataCnt ++;
		}
	}

	public float GetLastData () {
		if (dataBuffer == null) {
			Init(defaultLenth);
		}
		if (dataCnt <= 0) {
			return 0;
		} else {
			if (idx > 0) {
				return dataBuffer[idx-1];
			} else {
				return dataBuffer[bufLenth-1];
			}
		}
	}

	public float GetAverage (float min = float.NegativeInfinity, float max = float.PositiveInfinity) {
		float result = 0;
		if (dataBuffer == null) {
			Init(defaultLenth);
		}
		if (dataCnt > 0) {
			float totalValue = 0;
			float totalWeight = 0;
			for (int i=0; i<dataCnt; i++) {
				totalValue += dataBuffer[i] * weightsBuffer[i];
				totalWeight += weightsBuffer[i];
			}
			// This return comes before the min/max clamp, so callers can get NaN even when they
			// pass bounds.
			if (totalWeight <= 0) {
				return float.NaN;
			}
			result = totalValue / totalWeight;
		}
		if (result <min) {
			return min;
		}
		if (result > max) {
			return max;
		}
		return result;
	}

}
