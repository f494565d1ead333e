// A small replacement for the few UniRx members these scripts call (NuGet does not serve UniRx);
// it hands the work on to System.Reactive.
using System;
using System.Collections.Generic;
using System.Reactive;
using System.Reactive.Subjects;
using UnityEngine;

namespace UniRx {
    public class ReactiveProperty<T> : IObservable<T> {
        private readonly BehaviorSubject<T> subject;

        public ReactiveProperty(T initialValue) {
            subject = new BehaviorSubject<T>(initialValue);
        }

        public T Value {
            get => subject.Value;
            set {
                if (!EqualityComparer<T>.Default.Equals(subject.Value, value)) {
                    subject.OnNext(value);
                }
            }
        }

        public void SetValueAndForceNotify(T value) => subject.OnNext(value);

        public IDisposable Subscribe(IObserver<T> observer) => subject.Subscribe(observer);
    }

    public class ReadOnlyReactiveProperty<T> : IObservable<T> {
        private readonly BehaviorSubject<T> subject = new BehaviorSubject<T>(default);

        public ReadOnlyReactiveProperty(IObservable<T> source) {
            source.Subscribe(subject);
        }

        public T Value => subject.Value;

        public IDisposable Subscribe(IObserver<T> observer) => subject.Subscribe(observer);
    }

    public class ObservableDestroyTrigger : MonoBehaviour {
        public readonly Subject<Unit> Destroyed = new Subject<Unit>();

        private void OnDestroy() => Destroyed.OnNext(Unit.Default);
    }

    public static class ReactivePropertyExtensions {
        public static ReadOnlyReactiveProperty<T> ToReadOnlyReactiveProperty<T>(this IObservable<T> source) =>
            new ReadOnlyReactiveProperty<T>(source.DistinctUntilChanged());

        public static ReadOnlyReactiveProperty<T> ToSequentialReadOnlyReactiveProperty<T>(this IObservable<T> source) =>
            new ReadOnlyReactiveProperty<T>(source);

        /// <summary>
        /// Adds a new trigger on every call, unlike UniRx, which reuses one already on the object.
        /// </summary>
        public static IObservable<T> TakeUntilDestroy<T>(this IObservable<T> source, Component component) =>
            source.TakeUntil(component.gameObject.AddComponent<ObservableDestroyTrigger>().Destroyed);
    }
}
